using UnityEngine;

/// <summary>
/// Sits on each shark; SharkDie sets step to 2 while the shark is unhurt and 7 while it is hurt.
/// </summary>
public class sharkMove : MonoBehaviour
{
	public int step;
}
