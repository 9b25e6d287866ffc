using UnityEngine;

/// <summary>
/// Empty component: it has no state and its trigger handlers do nothing.
/// </summary>
public class FindBackWheelPart : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
    }

    private void OnTriggerExit(Collider other)
    {
    }
}
