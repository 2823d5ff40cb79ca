/*
 * Plays a random footstep clip while the character controller moves faster than a threshold, at
 * most once per footStepRate seconds.
 */
using UnityEngine;

public class FootSteps : MonoBehaviour
{
    public AudioClip[] footStepClips;
    public AudioSource audioSource;
    public CharacterController controller;
    public float footStepTheshold;
    public float footStepRate;
    private float footStepTime;

    void FixedUpdate()
    {
        if(controller.velocity.magnitude > footStepTheshold && Time.time - footStepTime> footStepRate)
        {
            footStepTime = Time.time;
            audioSource.PlayOneShot(footStepClips[Random.Range(0, footStepClips.Length)]);
        }
    }
}
