/*
 * Pool of enemies that reinitializes each instance as it is allocated, so reused enemies start
 * from Reset.
 */
using UnityEngine;

public class DGB8UE_EnemyFactory : DOGOMemFactory
{
    protected override void OnInstanceAllocated(GameObject inst)
    {
        base.OnInstanceAllocated(inst);

        DGB8UE_Enemy enemy = inst.GetComponent<DGB8UE_Enemy>();
        enemy.Initialize();
    }
}
