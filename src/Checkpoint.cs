using UnityEngine;
using UnityEngine.UI;
public class Checkpoint : MonoBehaviour
{
    public System.Action CheckpointActivated;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter()
    {
        Debug.Log("Activate");
        // Null check skips the call when no handler is subscribed; any collider entering triggers
        // it.
        if (CheckpointActivated != null)CheckpointActivated();
    }
}
