/*
 * Declares a behaviour holding one private token string, plus an empty GameNotice class.
 */
using UnityEngine;

public class GameNoticeBeh : MonoBehaviour
{
	private string C2SSendToken;
}

public class GameNotice
{
}
