/*
 * Scores the enemy's truncated starting distance from the player when it is destroyed, then spawns
 * a replacement.
 */
using UnityEngine;

public class enemy : MonoBehaviour
{
    private int value = 0;
    public GameObject playerObj;
    
    // Start is called before the first frame update
    void Start()
    {   
        value = (int)Vector3.Distance(transform.position,playerObj.transform.position);
    }

    private void OnDestroy(){
        // Skips scoring and respawning while the scene is unloading, such as on restart.
        if(!gameObject.scene.isLoaded) return;
        player.points+=value;
        player.EnemySpawn();
    }
    
}
