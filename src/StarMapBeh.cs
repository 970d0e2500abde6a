/*
 * Scene singleton exposing the black hole and tax reward effects; Instance is null before Awake
 * and after destruction.
 */
using UnityEngine;

public class StarMapBeh : MonoBehaviour
{
	public BlackHoleBeh blackHole;
	public TaxRewardBeh taxReward;

	private static StarMapBeh instance = null;
	
	private void Awake()
	{
		instance = this;
	}
	
	private void OnDestroy()
	{
		instance = null;
	}
	
	public static StarMapBeh Instance()
	{
		return instance;
	}
}
