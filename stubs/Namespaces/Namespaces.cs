// Stand-in for engine namespaces that the scripts name only in using lines; compiled into the
// game's assembly, where an empty declaration is enough.
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEditor { }
