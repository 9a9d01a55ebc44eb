/*
 * Plays the assigned clip once each time a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{
	
	public AudioClip sound;
	
	void Start ()
	{
		AudioSource audio = GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter2D (Collider2D Col)
	{
		if(Col.CompareTag("Player"))
			GetComponent<AudioSource>().PlayOneShot(sound);
	}
	
	
}
