/*
 * Exposes two background audio sources through a static instance that the most recently awakened
 * copy sets.
 */
using UnityEngine;

public class BGAudioBeh : MonoBehaviour {
	public AudioSource mainBGAudioSrc;
	
	public AudioSource fightBGAudioSrc;
	
	static BGAudioBeh instance = null;
	public static BGAudioBeh Instance(){
		return instance;
	}
	
	void Awake(){
		instance = this;
	}
}
