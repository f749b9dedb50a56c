/*
 * Only holds one static string that any script can set or read.
 */
using UnityEngine;

public class CoinBuyManager : MonoBehaviour {

	public static string currentBuyButton;
}
