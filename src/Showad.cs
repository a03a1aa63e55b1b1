/*
 * Holds empty Start, showad, OnEnable and Update bodies, so it adds no behaviour.
 */
using UnityEngine;

public class Showad : MonoBehaviour
{
    void Start()
    {
    }
    void showad()
    {
    }

    private void OnEnable()
    {
    }

    void Update()
    {

    }
    
}
