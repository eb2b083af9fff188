/*
 * Blows a periodic wind on every rigidbody inside its trigger. FixedUpdate starts a gust when the
 * timer is due and adds windForce to each tracked collider's body every physics step until the
 * duration ends. It then hides the animation and reverses both the force and the animation for the
 * next gust. The trigger callbacks keep the list of colliders currently inside.
 */
using UnityEngine;
using System.Collections.Generic;

public class WindComponent : MonoBehaviour
{    
    public Vector2 windForce = Vector2.zero;
    public int windAppearInterval;
    public float windAppearRandomnessWithinInterval;
    public float windDuration;
    
    public GameObject windAnimation;
    private float timeNextWind;
    private bool blowing;
    private float timeStopWind;
    
    private List<Collider2D> objects = new List<Collider2D>();
    
    void Start()
    {
        // The first gust comes between the interval and the interval plus the randomness, so 10
        // and 5 give 10 to 15 seconds.
        timeNextWind = Time.time + windAppearInterval + UnityEngine.Random.Range(0,windAppearRandomnessWithinInterval);
        blowing = false;
    }
    
    void FixedUpdate()
    {
        if (Time.time >= timeNextWind && !blowing)
        {
            blowing = true;
            windAnimation.SetActive(true);
            
            timeStopWind = Time.time + windDuration;
            // The next gust is timed from this gust's start, so with duration 3 the calm is the
            // full gap minus 3. If the duration exceeds the gap, the next gust starts on the step
            // after this one ends.
            timeNextWind = Time.time + windAppearInterval + UnityEngine.Random.Range(0,windAppearRandomnessWithinInterval);
        }

        if (blowing)
        {
             Blow();
        
            if (Time.time >= timeStopWind)
            {
                blowing = false;
                // Turning the animation 180 degrees matches the force reversal below, where (2, 0)
                // becomes (-2, 0).
                windAnimation.transform.Rotate(new Vector3(0.0f,0.0f,180f));
                windAnimation.SetActive(false);
                
                //change wind direction
                windForce = Vector2.Scale(windForce,new Vector2(-1,-1));
            }
        }
    }
 
    void Blow ()
    {
         for (int i =0; i<objects.Count;i++)
         {
              objects[i].attachedRigidbody.AddForce(windForce); 
         }            
    }
    
    void OnTriggerEnter2D(Collider2D other)
    {                
        objects.Add(other);
    }
    
    void OnTriggerExit2D(Collider2D other)
    {
        objects.Remove(other);
    }
        
}
