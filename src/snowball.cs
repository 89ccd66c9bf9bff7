/*
 * On any collision, the snowball destroys itself and lowers the player's remaining shot count;
 * hitting an object tagged enemy also destroys that object's parent.
 */
using UnityEngine;

public class snowball : MonoBehaviour
{

    private GameObject playerObj;

    // Start is called before the first frame update
    void Start()
    {
        playerObj=GameObject.FindGameObjectWithTag("Player");
    }

    
    void OnCollisionEnter(Collision collision)
    {   
       GameObject obj = collision.gameObject;

        if(obj.tag=="enemy")
        {
            Destroy(obj.transform.parent.gameObject);
        }
        player.shots--;
        Destroy(gameObject);
    }
}
