using UnityEngine;
using UnityEngine.UI;

// Scene 2, the example scene of the loose effect components, as the scene file would hold it:
// a perspective camera, a 3D box target 20 units ahead, a weapon below the view that aims at the
// mouse ray's hit point and fires two particle systems, and a dissolving Image driven by LoopClip.
public static class EffectsScene
{
    public static void Build()
    {
        var cam = new GameObject("Main Camera").AddComponent<Camera>();
        cam.orthographic = false;
        cam.transform.position = new Vector3(0, 0, -10);

        var target = new GameObject("Target").AddComponent<BoxCollider>();
        target.transform.position = new Vector3(0, 0, 10);
        target.size = new Vector3(8, 8, 1);

        var weapon = new GameObject("Weapon").AddComponent<PFX_ProjectilesWeapon>();
        weapon.transform.position = new Vector3(0, -3, 0);
        weapon.FireRate = 0.2f;
        weapon.ParticleSystems = new ParticleSystem[2];
        for (int i = 0; i < 2; i++)
        {
            weapon.ParticleSystems[i] = new GameObject("ParticleSystems" + i).AddComponent<ParticleSystem>();
            weapon.ParticleSystems[i].transform.SetParent(weapon.transform, false);
        }

        var canvas = new GameObject("Canvas", typeof(RectTransform)).AddComponent<Canvas>();
        var image = new GameObject("_Image", typeof(RectTransform)).AddComponent<Image>();
        image.transform.SetParent(canvas.transform, false);
        image.transform.position = new Vector3(540, 300, 0);
        image.material = new Material("Dissolve");
        image.material.SetFloat("_Clip", 0);
        var clip = image.gameObject.AddComponent<LoopClip>();
        clip._Image = image;
        clip.from = 0;
        clip.to = 1;
        clip.speed = 0.5f;
    }
}
