/*
 * Raises an inspector-configured UnityEvent on demand, so an animation state's exit can trigger
 * whatever the scene wires to it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class MyBehaviour : MonoBehaviour {
    public UnityEvent MyEvent;

    // Use this for initialization
    void Start () {
        MyEvent.AddListener(EmptyListener);
    }

   void EmptyListener(){ 

    }

   public void CallFromAnimation()
    {
        MyEvent.Invoke();
    }
}
