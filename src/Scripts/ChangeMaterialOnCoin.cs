/*
 * Gives any collider touching this object the `materials` physic material during contact, then
 * sets it to `coin_materials` when contact ends.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeMaterialOnCoin : MonoBehaviour
{
    public PhysicMaterial materials;

    public PhysicMaterial coin_materials;

    public virtual void OnCollisionEnter(Collision collInfo)
    {
        collInfo.collider.material = materials;
    }

    public virtual void OnCollisionExit(Collision collInfo)
    {
        collInfo.collider.material = coin_materials;
    }

    public virtual void Main()
    {
    }
}
