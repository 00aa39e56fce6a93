/*
 * A bolt aimed at one enemy: Initialisation sets damage to 1 + damageLv and takes it from the
 * target's fictiveLife at once, and Update moves the bolt speed × deltaTime per frame, dealing the
 * damage on arrival or simply vanishing once the target is gone.
 */
using UnityEngine;

public class FireBolt : MonoBehaviour
{
    public float speed = 10;
    Enemy target;
    int damage;

    public void Initialisation(Enemy target, int damageLv)
    {
        this.target = target;
        damage = 1 + damageLv;
        target.fictiveLife -= damage;
    }
    void Update()
    {
        if (target == null)
        {
            Destroy(gameObject);
            return;
        }
        transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed * Time.deltaTime);
        if (transform.position == target.transform.position)
        {
            target.TakeDamage(damage);
            Destroy(gameObject);
        }
    }
}
