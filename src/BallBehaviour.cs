/*
 * Declares a component with no members, so attaching it adds no behaviour.
 */
using DG.Tweening;
using UnityEngine;

public class BallBehaviour : MonoBehaviour
{
}
