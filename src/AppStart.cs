/*
 * Loads the scene named "launcher" as soon as this component starts.
 */
using UnityEngine;
public class AppStart : MonoBehaviour
{
    void Start()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("launcher");

    }
    void Update()
    {
    }
}
