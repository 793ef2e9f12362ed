/*
 * Sets the static isReachedUp to true when this object collides with anything tagged
 * LadderTopPointer, and Start resets it to false.
 */
using DG.Tweening;
using UnityEngine;

public class CharHandler : MonoBehaviour
{
    public GameObject LadderTopPointer;
    public static bool isReachedUp;
    void Start()
    {
        isReachedUp = false;
    }
    private void OnCollisionEnter(Collision col) {
        if(col.gameObject.tag == "LadderTopPointer"){
            isReachedUp = true;
            Debug.Log("It is set to true.");
        }
    }
    void Update()
    {
        
    }
}
