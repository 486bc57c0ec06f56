/*
 * Scales particle effects: Scale multiplies start size and speed, while ScaleByTransform
 * multiplies each system's localScale. Systems picks the targets, either the given system alone or
 * it together with every child system, inactive ones included.
 */
using UnityEngine;

/**
 * 粒子缩放: Scale 改粒子的大小和速度, ScaleByTransform 改粒子节点的 localScale; withChildren 时子节点上的粒子一起缩放
 **/
public static class ParticleExtensions
{
    public static void Scale(this ParticleSystem particle, float scale, bool withChildren)
    {
        foreach (ParticleSystem ps in Systems(particle, withChildren))
        {
            // Factors compound: scaling by 0.5 twice leaves a quarter of the original size and
            // speed.
            ps.startSize *= scale;
            ps.startSpeed *= scale;
        }
    }

    public static void ScaleByTransform(this ParticleSystem particle, float scale, bool withChildren)
    {
        foreach (ParticleSystem ps in Systems(particle, withChildren))
        {
            ps.transform.localScale *= scale;
        }
    }

    //缩放节点上 (withChildren 时包括子节点) 的所有粒子
    public static void Scale2(this Transform root, float scale, bool withChildren)
    {
        // Without children only the root's own system is used, which may be null and is then
        // skipped; each call passes false, so no system is scaled twice.
        ParticleSystem[] systems = withChildren ? root.GetComponentsInChildren<ParticleSystem>(true) : new ParticleSystem[] { root.GetComponent<ParticleSystem>() };
        foreach (ParticleSystem ps in systems)
        {
            if (ps != null)
            {
                ps.Scale(scale, false);
            }
        }
    }

    static ParticleSystem[] Systems(ParticleSystem particle, bool withChildren)
    {
        return withChildren ? particle.GetComponentsInChildren<ParticleSystem>(true) : new ParticleSystem[] { particle };
    }
}
