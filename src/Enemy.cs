using UnityEngine;

public class Enemy : MonoBehaviour
{
    public int life;
    public int fictiveLife; // Life left once every shot already on its way has landed
    GameManager gameManager;

    void Start()
    {
        fictiveLife = life;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.enemyList.Add(gameObject);
    }
    public void TakeDamage(int damage)
    {
        life -= damage;
        if (life <= 0)
        {
            gameManager.enemyList.Remove(gameObject);
            Destroy(gameObject);
        }
    }
}
