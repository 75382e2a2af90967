/*
 * Declares an empty DDOLSingleton subclass; all of its behaviour comes from that base.
 */
using UnityEngine;
public class CoroutineController : DDOLSingleton<CoroutineController> {

    public void candy2()
    {

    }
}
