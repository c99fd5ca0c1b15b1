/*
 * Empty MonoBehaviour; adding it to a GameObject adds no behavior.
 */
using InfinityEngine;
using UnityEngine;

public class Analytics : MonoBehaviour
{

}
