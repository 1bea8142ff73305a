/*
 * Holds an AI's follow point and attack target, and Follow and Attack just overwrite them.
 */
using UnityEngine;

public class AICharacter : MonoBehaviour
{
    public Vector3 followPoint;
    public Transform target;

    public void Follow(Vector3 point)
    {
        followPoint = point;
    }

    public void Attack(Transform enemy)
    {
        target = enemy;
    }
}
