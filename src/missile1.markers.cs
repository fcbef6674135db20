/*
 * Coroutine that waits a tenth of a second and then destroys both line_position objects.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class missile1 : MonoBehaviour
{
	private IEnumerator set_line_disable()
	{
		yield return new WaitForSeconds(0.1f);
		UnityEngine.Object.Destroy(this.line_position1);
		UnityEngine.Object.Destroy(this.line_position2);
		yield break;
	}
}
