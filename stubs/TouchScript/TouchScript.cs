// Stand-in for the TouchScript plugin: the scripts name its namespaces only in using lines.
namespace TouchScript { }
namespace TouchScript.Gestures { }
namespace TouchScript.Behaviors { }
