using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Scene 2: LoopClip's dissolve and PFX_ProjectilesWeapon's aiming and firing.
public class EffectsTests
{
    static void Load() { Engine.Reset(); Engine.RegisterScene(2, EffectsScene.Build); Engine.LoadScene(2); }

    [Fact]
    public void DissolveAdvancesThenHoldsNearTo()
    {
        Load();
        Material m = Engine.Find("Canvas/_Image").GetComponent<Image>().material;
        Engine.Run(1);
        Assert.Equal(0.5f, m.GetFloat("_Clip"), 2);  // speed 0.5: half way after 1 s
        Engine.Run(2);
        float held = m.GetFloat("_Clip");
        Assert.InRange(held, 0.9f, 1f);
        Engine.Run(2);                                // t wraps to 0 meanwhile, the value stays
        Assert.Equal(held, m.GetFloat("_Clip"));

        Load();                                       // run downward, from 1 to 0
        m = Engine.Find("Canvas/_Image").GetComponent<Image>().material;
        LoopClip c = Engine.Find("Canvas/_Image").GetComponent<LoopClip>();
        (c.from, c.to) = (1, 0);
        Engine.Run(1);
        Assert.Equal(0.5f, m.GetFloat("_Clip"), 2);
        Engine.Run(2);
        Assert.InRange(m.GetFloat("_Clip"), 0f, 0.1f);
    }

    [Fact]
    public void WeaponAimsAndFiresOnlyWhenTheRayHits()
    {
        Load();
        Transform w = Engine.Find("Weapon").transform;
        ParticleSystem[] ps = w.GetComponent<PFX_ProjectilesWeapon>().ParticleSystems;
        Engine.SetMouse(540, 960);                    // screen centre: hits the target at (0,0,9.5)
        Engine.Run(0.2f);
        Assert.Equal(342.47f, w.eulerAngles.x, 1);    // pitched up toward the hit point, not firing
        Assert.All(ps, p => Assert.Equal(0, p.emitted));
        Engine.SetButton(true);
        Engine.Run(1);
        Assert.All(ps, p => Assert.Equal(5, p.emitted)); // first frame, then every 0.2 s
        Engine.SetMouse(540, 1500);                   // above the target: the ray hits nothing
        Engine.Run(1);
        Assert.Equal(342.47f, w.eulerAngles.x, 1);
        Assert.All(ps, p => Assert.Equal(5, p.emitted));
        Engine.SetButton(false);                      // released off the target
        Engine.Run(0.1f);
        Engine.SetMouse(800, 960);                    // back on the target, to the right
        Engine.Run(1);
        Assert.Equal(17.8f, w.eulerAngles.y, 1);
        Assert.All(ps, p => Assert.Equal(5, p.emitted));
    }
}
