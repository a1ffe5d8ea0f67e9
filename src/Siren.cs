using UnityEngine;

/// <summary>
/// Plays or stops the AudioSource on this object.
/// </summary>
public class Siren : MonoBehaviour {
	// Use this for initialization
	public void Start () {
	}
	
	public void SirenStart () {
		audio.Play();
	}
	
	public void SirenStop () {
		audio.Stop();
	}
}
