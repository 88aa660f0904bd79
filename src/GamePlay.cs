/*
 * Adds no behaviour; Scene attaches it to the object named GamePlay.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
}
