/*
 * Deletes every PlayerPrefs key on Start, so saved level values read back as zero.
 */
using UnityEngine;

public class DestroyLevels : MonoBehaviour
{
	
	public string Attention = string.Empty;
	
	void Start () 
	{
		
		PlayerPrefs.DeleteAll();
	
	}
	
}
