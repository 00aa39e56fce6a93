/*
 * A one-frame hit on a fixed list of enemies: Initialisation takes 1 + damageLv from each target's
 * fictiveLife, and the first Update deals that damage to every target not yet destroyed, then
 * destroys the chain.
 */
using System.Collections.Generic;
using UnityEngine;

public class LightingChain : MonoBehaviour
{
    List<Enemy> targets;
    int damage;

    public void Initialisation(List<Enemy> targets, int damageLv)
    {
        this.targets = targets;
        damage = 1 + damageLv;
        foreach (Enemy enemy in targets)
        {
            enemy.fictiveLife -= damage;
        }
    }
    void Update()
    {
        foreach (Enemy enemy in targets)
        {
            if (enemy != null)
            {
                enemy.TakeDamage(damage);
            }
        }
        Destroy(gameObject);
    }
}
