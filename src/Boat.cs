using UnityEngine;
using RAIN.Core;
using RAIN.Navigation;
/// <summary>
/// Bobs the object up and down and rolls it side to side around its starting height.
/// </summary>
public class Boat : MonoBehaviour
{
    float orgY; //original Y position
    float waveSpeed = 1.0f;
    float moveDis = 0.2f;
   
    // Use this for initialization
    void Start()
    {
        orgY = transform.position.y;
        
    
    

    }

    // Update is called once per frame
    void Update()
    {
        // Height stays within orgY ± 0.2; one full bob takes 2π seconds at speed 1.
        transform.position = new Vector3(transform.position.x, orgY + (moveDis * Mathf.Sin(Time.time * waveSpeed)), transform.position.z);
        // The roll runs 1.5 rad ahead of the bob and swings ±3 degrees.
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, 3 * Mathf.Sin(Time.time * waveSpeed + 1.5f));
       
    }
}
