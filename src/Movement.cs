/*
 * Empty base class that movement behaviours such as BackAndForth derive from.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
}
