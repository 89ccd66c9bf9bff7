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
            // Points are awarded by distance at impact, from the hit part's position.
            int value = (int)Vector3.Distance(obj.transform.position,playerObj.transform.position);
            player.points+=value;
            player.EnemySpawn();
        }
        // Every collision, hit or miss, uses up one shot.
        player.shots--;
        Destroy(gameObject);
    }
}
