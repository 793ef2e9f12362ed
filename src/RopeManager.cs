using UnityEngine;

/// <summary>
/// Holds helicopter and container lists; its trigger and update handlers do nothing.
/// </summary>
public class RopeManager : MonoBehaviour
{
    public GameObject[] Heli;
    public GameObject[] Container;


    // Start is called before the first frame update
    void Start()
    {
        
    }


    private void OnTriggerEnter(Collider col) {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
