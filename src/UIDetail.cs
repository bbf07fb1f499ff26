/*
 * Holds one static chapter value, shared without needing an instance.
 */
using UnityEngine;

public class UIDetail : MonoBehaviour {

	// ストーリーで最後に表示された章
	public static int chapter;
}
