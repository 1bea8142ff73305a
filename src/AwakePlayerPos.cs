/*
 * On Awake, moves this object to the main camera's position.
 */
using UnityEngine;


public class AwakePlayerPos : MonoBehaviour
{
    private void Awake()
    {
        transform.position = Camera.main.transform.position;
    }
}
