/*
 * Pressing E while a horizontal ray from this object hits a tagged collider within five units
 * switches on the array entry that tag maps to. The ray starts at world height 3 and follows the
 * flattened forward direction each frame. Objects are only ever activated here, so once revealed
 * they stay on.
 */
using UnityEngine;

public class DrawRay : MonoBehaviour
{
    RaycastHit hit;
    /// <summary>
    /// Needs at least 20 entries, since tags reach slot 19; slot order follows the tag table below,
    /// not the tag numbers.
    /// </summary>
    public GameObject[] gameObjects;
    void Start()
    {
        
    }

    void Update()
    {
        // Debug line for the Scene view; it is drawn only as long as the direction vector, at most
        // one unit, while the cast reaches five.
        Debug.DrawRay(new Vector3(transform.position.x,3, transform.position.z), new Vector3(transform.forward.x, 0, transform.forward.z), Color.red);
        // Dropping forward's y part keeps the ray level when the object tilts.
        if(Physics.Raycast(new Vector3(transform.position.x, 3, transform.position.z), new Vector3(transform.forward.x, 0, transform.forward.z), out hit, 5.0f)){
            // GetKeyDown holds only on the press frame, so holding E triggers once, and one hit
            // matches at most one tag.
            if (hit.collider.gameObject.tag=="1" && Input.GetKeyDown(KeyCode.E))
            {
                // Tags "1", "2", "33" and "4" map to slots 0 to 3.
                gameObjects[0].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "2" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[1].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "33" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[2].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "4" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[3].gameObject.SetActive(true);
            }
            // Tags "5" to "16" run backwards: "5" gives slot 19, "6" slot 18, down to "16" at slot
            // 8.
            if (hit.collider.gameObject.tag == "5" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[19].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "6" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[18].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "7" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[17].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "8" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[16].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "9" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[15].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "10" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[14].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "11" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[13].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "12" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[12].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "13" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[11].gameObject.SetActive(true);
            }
            
            if (hit.collider.gameObject.tag == "14" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[10].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "15" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[9].gameObject.SetActive(true);
            }

            if (hit.collider.gameObject.tag == "16" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[8].gameObject.SetActive(true);
            }
            // Tags "17" to "20" fill slots 4 to 7 in order.
            if (hit.collider.gameObject.tag == "17" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[4].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "18" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[5].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "19" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[6].gameObject.SetActive(true);
            }
            if (hit.collider.gameObject.tag == "20" && Input.GetKeyDown(KeyCode.E))
            {
                gameObjects[7].gameObject.SetActive(true);
            }
        }
    }
}
