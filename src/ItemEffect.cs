using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
public enum ItemEffect{
	Pulsing,
	Fade,
	None
	
}
