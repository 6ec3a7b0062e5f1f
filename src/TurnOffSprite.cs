/*
 * Swaps between two sprite and animator pairs. TurnOff hides the main pair and shows the flipper
 * pair, and TurnOn does the reverse. Both first set the onPenguin bool on both animators, then
 * enable or disable them.
 */
using UnityEngine;

public class TurnOffSprite : MonoBehaviour
{
    public SpriteRenderer spriterenderer;
    public Animator anim;

    public SpriteRenderer flipper;
    public Animator flipperanim;

    public void TurnOff()
    {
        flipperanim.SetBool("onPenguin", true);
        anim.SetBool("onPenguin", true);
        spriterenderer.enabled = false;
        anim.enabled = false;
        flipper.enabled = true;
        flipperanim.enabled = true;
    }
    public void TurnOn()
    {
        flipperanim.SetBool("onPenguin", false);
        anim.SetBool("onPenguin", false);
        spriterenderer.enabled = true;
        anim.enabled = true;

        flipper.enabled = false;
        flipperanim.enabled = false;
    }
}
