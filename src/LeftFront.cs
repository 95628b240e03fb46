/*
 * Holds a reference to a wheel object in roda. Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;

public class LeftFront : MonoBehaviour
{

    public GameObject roda;

    void Start()
    {

    }


    void Update()
    {

    }
}
