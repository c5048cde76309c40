/*
 * Keeps the game's score in one static field, shared process-wide.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static int score;
}
