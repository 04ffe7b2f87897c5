using UnityEngine;
using UnityEngine.UI;
public class LookAtTargetController : MonoBehaviour
{
    public Transform Target;
    public bool smooth = true;
    public float damping = 6.0f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// LateUpdate runs after Update, so the target has already moved this frame.
    /// </summary>
    void LateUpdate() 
    {
        if(Target != null)
        {
            if(smooth)
            {
                // Look at and dampen the rotation
                Quaternion rotation = Quaternion.LookRotation(Target.position - transform.position);
                // Slerp moves a fraction of the remaining angle each frame; at 60 fps with damping
                // 6 that is 0.1.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
            }
            else
            {
                // Just lookat
                transform.LookAt(Target);
            }
        }
    }
}
