/*
 * Runs a skin picker for four planes: one skin index is saved per plane, a slot can be previewed
 * on the mesh, and six slot frames are colored to show which skin is applied and which is being
 * previewed. State lives in four applied indices that mirror PlayerPrefs keys, and in
 * SelectedTextureInt, the slot now previewed. Start loads the saved indices and shows the active
 * plane's skin. ChangeTexture previews a slot, ApplyColorToPlane stores it, and
 * PressingBackWithoutApplying goes back to the stored one. ChangingPlaneOutlineColorChange resyncs
 * thumbnails and mesh after the active plane changes. SetTexturesOutlines redraws labels, prices,
 * frames and plane preview images from the current indices, and is called at the end of every
 * other method except ChangingPlaneOutlineColorChange.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// The active plane is never stored. Each method reads activeInHierarchy on SPP, P47, F16 and JET,
/// so the panel follows whichever plane object is switched on. Slot index 0 to 5 maps to Texture1
/// through Texture6 across the slot images, frames and labels. Every index-to-texture mapping is
/// written out by hand in each method, so adding or reordering a skin means editing every chain for
/// that plane.
/// </summary>
public class ColorPicker : MonoBehaviour
{

    /// <summary>
    /// Plane objects whose activeInHierarchy decides which skin set the panel works on. SPP, P47
    /// and JET are expected to carry a MeshRenderer on the object itself; F16's renderer is found
    /// with GetComponentInChildren.
    /// </summary>
    [Header("Planes' gameobjects")]
    public GameObject SPP;
    public GameObject P47;
    public GameObject F16;
    public GameObject JET;
    /// <summary>
    /// Saved skin index for SPP. Start loads it from the PlayerPrefs key of the same name, and only
    /// ApplyColorToPlane writes it, together with that key. SetTexturesOutlines frames this slot in
    /// blue, and it picks the SPP preview image.
    /// </summary>
    public int SPPappliedTexture;
    /// <summary>
    /// Saved skin index for P47. It follows the same load, write and outline rules as
    /// SPPappliedTexture, and it selects the P47 preview image.
    /// </summary>
    public int P47appliedTexture;
    /// <summary>
    /// Saved skin index for F16. ApplyColorToPlane writes it only when the preview index is 2 or
    /// less, so unlike the other three planes, a slot past the F16's third skin is never committed.
    /// </summary>
    public int F16appliedTexture;
    /// <summary>
    /// Saved skin index for JET. It is loaded, written and outlined like SPPappliedTexture and
    /// selects the JET preview image.
    /// </summary>
    public int JETappliedTexture;
    /// <summary>
    /// Slot being previewed, counted from 0. ChangeTexture sets it from a slot button. Start,
    /// PressingBackWithoutApplying and ChangingPlaneOutlineColorChange reset it to the active
    /// plane's applied index, and ApplyColorToPlane copies it into that index. When it differs from
    /// the applied index, SetTexturesOutlines frames its slot in green.
    /// </summary>
    public int SelectedTextureInt;
    /// <summary>
    /// Texture2D put on the active plane's mesh by the last Start or ChangeTexture call; those two
    /// methods always set it in the same branch as the mesh, so both name the same texture.
    /// </summary>
    public Texture2D selectedTexture;

    /// <summary>
    /// SPP skins in slot order 0 to 5. Start, ChangeTexture, ApplyColorToPlane,
    /// PressingBackWithoutApplying and ChangingPlaneOutlineColorChange each map an index to one of
    /// these by its own if-chain.
    /// </summary>
    [Header("SPP Textures")]
    public Texture2D SPPMaterialWhitePearl;
    public Texture2D SPPMaterialGreenApple;
    public Texture2D SPPMaterialMorningSun;
    public Texture2D SPPMaterialCodeRed;
    public Texture2D SPPMaterialPurpleRain;
    public Texture2D SPPMaterialMidnightBlack;

    /// <summary>
    /// P47 skins in slot order 0 to 5, mapped by the same five if-chains as the SPP skins.
    /// </summary>
    [Header("P47 Textures")]
    public Texture2D P47MaterialDarkGreenCleanTexture;
    public Texture2D P47MaterialCheckCleanTexture;
    public Texture2D P47MaterialIceColdTexture;
    public Texture2D P47MaterialCrimsonRedTexture;
    public Texture2D P47MaterialNavyBlueTexture;
    public Texture2D P47MaterialForestGreenTexture;

    /// <summary>
    /// The F16 has three skins, for slots 0, 1 and 2. Every F16 texture chain stops at index 2, so
    /// slots 3 to 5 leave its mesh unchanged.
    /// </summary>
    [Header("F16 Textures")]
    public Texture2D F16TextureFirst;
    public Texture2D F16TextureSecond;
    public Texture2D F16TextureThird;

    /// <summary>
    /// JET skins in slot order 0 to 5, mapped by the same chains as the other planes.
    /// </summary>
    [Header("JET Textures")]
    public Texture2D JETMaterialCosmicBlue;
    public Texture2D JETMaterialEmerald;
    public Texture2D JETMaterialBlood;
    public Texture2D JETMaterialAmethyst;
    public Texture2D JETMaterialLapisLazuli;
    public Texture2D JETMaterialVolt;


    /// <summary>
    /// Thumbnails copied into Texture1Image through Texture6Image, in slot order, whenever Start or
    /// ChangingPlaneOutlineColorChange finds SPP active.
    /// </summary>
    [Header("SPP Images of textures to choose")]
    public Sprite SPPWhitePearlTextureSprite;
    public Sprite SPPGreenAppleTextureSprite;
    public Sprite SPPMorningSunTextureSprite;
    public Sprite SPPCodeRedTextureSprite;
    public Sprite SPPPurpleRainTextureSprite;
    public Sprite SPPMidnightBlackTextureSprite;

    /// <summary>
    /// Thumbnails for the P47 slots, copied into the six slot images in slot order when P47 is
    /// active.
    /// </summary>
    [Header("P47 Images of textures to choose")]
    public Sprite P47TextureDarkGreenCleanSprite;
    public Sprite P47TextureCheckCleanSprite;
    public Sprite P47TextureIceColdSprite;
    public Sprite P47TextureCrimsonRedSprite;
    public Sprite P47TextureNavyBlueSprite;
    public Sprite P47TextureForestGreenSprite;

    /// <summary>
    /// Only three F16 thumbnails exist. When F16 is active, Texture4Image to Texture6Image are not
    /// reassigned and keep whatever sprites the previous plane left in them.
    /// </summary>
    [Header("F16 Images of textures to choose")]
    public Sprite F16TextureFirstSprite;
    public Sprite F16TextureSecondSprite;
    public Sprite F16TextureThirdSprite;

    /// <summary>
    /// Thumbnails for the JET slots, copied into the six slot images in slot order when JET is
    /// active.
    /// </summary>
    [Header("F16 Images of textures to choose")]
    public Sprite JETMaterialCosmicBlueSprite;
    public Sprite JETMaterialEmeraldSprite;
    public Sprite JETMaterialBloodSprite;
    public Sprite JETMaterialAmethystSprite;
    public Sprite JETMaterialLapisLazuliSprite;
    public Sprite JETMaterialVoltSprite;



    /// <summary>
    /// Six slot images shared by all planes. Only Start and ChangingPlaneOutlineColorChange change
    /// their sprites, so after the active plane changes, ChangingPlaneOutlineColorChange is what
    /// brings them up to date.
    /// </summary>
    [Header("Images of Textures")]
    public Image Texture1Image;
    public Image Texture2Image;
    public Image Texture3Image;
    public Image Texture4Image;
    public Image Texture5Image;
    public Image Texture6Image;

    /// <summary>
    /// Slot frames recolored by SetTexturesOutlines. Color32(32,128,255,255) marks the applied
    /// slot, Color32(0,180,0,255) a previewed slot that differs from it, and opaque black the rest.
    /// </summary>
    [Header("Outlines of Textures")]
    public Image Texture1Outline;
    public Image Texture2Outline;
    public Image Texture3Outline;
    public Image Texture4Outline;
    public Image Texture5Outline;
    public Image Texture6Outline;


    /// <summary>
    /// Slot labels that SetTexturesOutlines rewrites on every call from fixed strings for the
    /// active plane.
    /// </summary>
    [Header("Names of Textures")]
    public Text Texture1Name;
    public Text Texture2Name;
    public Text Texture3Name;
    public Text Texture4Name;
    public Text Texture5Name;
    public Text Texture6Name;

    /// <summary>
    /// There is no Texture1Cost. Slot 0 is always labeled Default and gets no price, while slots 1
    /// to 5 all show one price per plane: 750 for SPP, 1500 for P47, 2500 for F16 and 4000 for JET.
    /// </summary>
    [Header("Costs of Textures")]
    public Text Texture2Cost;
    public Text Texture3Cost;
    public Text Texture4Cost;
    public Text Texture5Cost;
    public Text Texture6Cost;

    /// <summary>
    /// One preview image per plane. On every call, SetTexturesOutlines sets the SPP, P47 and JET
    /// images from their applied indices, whichever plane is active; Start also sets the SPP image
    /// directly.
    /// </summary>
    [Header("4 images of planes in modification panel")]
    public Image SPPScreenshot;
    public Image P47Screenshot;
    public Image F16Screenshot;
    public Image JETScreenshot;



    /// <summary>
    /// SPP preview sprites in slot order 0 to 5, chosen by SPPappliedTexture.
    /// </summary>
    [Header("SPP Screenshots")]
    public Sprite SPPWhitePearlScreenshot;
    public Sprite SPPGreenAppleScreenshot;
    public Sprite SPPMorningSunScreenshot;
    public Sprite SPPCodeRedScreenshot;
    public Sprite SPPPurpleRainScreenshot;
    public Sprite SPPMidnightBlackScreenshot;


    /// <summary>
    /// P47 preview sprites in slot order 0 to 5, chosen by P47appliedTexture at the end of
    /// SetTexturesOutlines.
    /// </summary>
    [Header("P47 Screenshots")]
    public Sprite P47DarkGreenCleanScreenshot;
    public Sprite P47CheckCleanScreenshot;
    public Sprite P47IceColdScreenshot;
    public Sprite P47CrimsonRedScreenshot;
    public Sprite P47NavyBlueScreenshot;
    public Sprite P47ForestGreenScreenshot;

    /// <summary>
    /// JET preview sprites in slot order 0 to 5, chosen by JETappliedTexture at the end of
    /// SetTexturesOutlines.
    /// </summary>
    [Header("JET Screenshots")]
    public Sprite JETCosmicBlueScreenshot;
    public Sprite JETEmeraldScreenshot;
    public Sprite JETBloodScreenshot;
    public Sprite JETAmethystScreenshot;
    public Sprite JETLapisLazuliScreenshot;
    public Sprite JETVoltScreenshot;
    /// <summary>
    /// Restores saved skins on scene start. Every plane's applied field is read from its
    /// PlayerPrefs key, so a plane shown later starts from its saved skin; only the active plane's
    /// sprites and material are set here. If more than one plane is active, the last block to run
    /// wins, and it leaves its sprites and SelectedTextureInt in place.
    /// </summary>
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never set, so on a first run every plane
        // starts on slot 0, its Default skin. All four keys are read at once, whichever plane is
        // active.
        SPPappliedTexture = PlayerPrefs.GetInt("SPPappliedTexture");
        P47appliedTexture = PlayerPrefs.GetInt("P47appliedTexture");
        F16appliedTexture = PlayerPrefs.GetInt("F16appliedTexture");
        JETappliedTexture = PlayerPrefs.GetInt("JETappliedTexture");
        // activeInHierarchy is true only when the plane and all its parents are active. These four
        // checks are separate ifs, while ChangeTexture, ApplyColorToPlane,
        // PressingBackWithoutApplying and ChangingPlaneOutlineColorChange use else-if chains that
        // stop at the first active plane.
        if(SPP.activeInHierarchy == true)
        {
            // The thumbnails are swapped before the skin is chosen, so the slots match this plane
            // even when the saved index is outside 0 to 5 and none of the branches below runs.
            Texture1Image.sprite = SPPWhitePearlTextureSprite;
            Texture2Image.sprite = SPPGreenAppleTextureSprite;
            Texture3Image.sprite = SPPMorningSunTextureSprite;
            Texture4Image.sprite = SPPCodeRedTextureSprite;
            Texture5Image.sprite = SPPPurpleRainTextureSprite;
            Texture6Image.sprite = SPPMidnightBlackTextureSprite;
            // Preview starts equal to applied, so the SetTexturesOutlines call at the end of Start
            // draws only the blue frame and no green one.
            SelectedTextureInt = SPPappliedTexture;
            // Example: a saved SPP value of 3 skips the first three tests and takes the fourth
            // branch, which puts CodeRed on the mesh, in selectedTexture and on the SPP preview
            // image.
            if (SPPappliedTexture == 0)
            {
                // Renderer.material gives this renderer its own material instance, so changing
                // mainTexture changes only this plane's mesh and not other objects that share the
                // material asset.
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialWhitePearl;
                selectedTexture = SPPMaterialWhitePearl;
                // The SPP preview image is set both here and at the end of SetTexturesOutlines,
                // which runs after this block; the P47 and JET preview images are set only there.
                SPPScreenshot.sprite = SPPWhitePearlScreenshot;
            }
            else if (SPPappliedTexture == 1)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialGreenApple;
                selectedTexture = SPPMaterialGreenApple;
                SPPScreenshot.sprite = SPPGreenAppleScreenshot;
            }
            else if (SPPappliedTexture == 2)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMorningSun;
                selectedTexture = SPPMaterialMorningSun;
                SPPScreenshot.sprite = SPPMorningSunScreenshot;
            }
            else if (SPPappliedTexture == 3)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialCodeRed;
                selectedTexture = SPPMaterialCodeRed;
                SPPScreenshot.sprite = SPPCodeRedScreenshot;
            }
            else if (SPPappliedTexture == 4)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialPurpleRain;
                selectedTexture = SPPMaterialPurpleRain;
                SPPScreenshot.sprite = SPPPurpleRainScreenshot;
            }
            else if (SPPappliedTexture == 5)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMidnightBlack;
                selectedTexture = SPPMaterialMidnightBlack;
                SPPScreenshot.sprite = SPPMidnightBlackScreenshot;
            }
        }
        // Same shape as the SPP block, with P47 thumbnails and textures. If SPP is also active,
        // this block overwrites SPP's thumbnails and SelectedTextureInt.
        if (P47.activeInHierarchy == true)
        {
            Texture1Image.sprite = P47TextureDarkGreenCleanSprite;
            Texture2Image.sprite = P47TextureCheckCleanSprite;
            Texture3Image.sprite = P47TextureIceColdSprite;
            Texture4Image.sprite = P47TextureCrimsonRedSprite;
            Texture5Image.sprite = P47TextureNavyBlueSprite;
            Texture6Image.sprite = P47TextureForestGreenSprite;
            // From here on the preview index refers to P47 slots, so the outline redraw compares
            // it with P47appliedTexture.
            SelectedTextureInt = P47appliedTexture;
            if (P47appliedTexture == 0)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialDarkGreenCleanTexture;
                selectedTexture = P47MaterialDarkGreenCleanTexture;
            }
            else if (P47appliedTexture == 1)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCheckCleanTexture;
                selectedTexture = P47MaterialCheckCleanTexture;
            }
            else if (P47appliedTexture == 2)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialIceColdTexture;
                selectedTexture = P47MaterialIceColdTexture;
            }
            else if (P47appliedTexture == 3)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCrimsonRedTexture;
                selectedTexture = P47MaterialCrimsonRedTexture;
            }
            else if (P47appliedTexture == 4)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialNavyBlueTexture;
                selectedTexture = P47MaterialNavyBlueTexture;
            }
            else if (P47appliedTexture == 5)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialForestGreenTexture;
                selectedTexture = P47MaterialForestGreenTexture;
            }
        }
        // The F16 fills only three thumbnails. Slots 4 to 6 keep the sprites set before, for
        // example by an SPP or P47 block that ran earlier in this method.
        if (F16.activeInHierarchy == true)
        {
            Texture1Image.sprite = F16TextureFirstSprite;
            Texture2Image.sprite = F16TextureSecondSprite;
            Texture3Image.sprite = F16TextureThirdSprite;
            // A saved F16 index above 2 matches none of the branches below, so the mesh and
            // selectedTexture keep their earlier values.
            SelectedTextureInt = F16appliedTexture;
            if (F16appliedTexture == 0)
            {
                // GetComponentInChildren checks the F16 object first and then its descendants, and
                // returns the first MeshRenderer it finds. The other planes call GetComponent on
                // the plane object itself.
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureFirst;
                selectedTexture = F16TextureFirst;
            }
            else if (F16appliedTexture == 1)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureSecond;
                selectedTexture = F16TextureSecond;
            } 
            else if (F16appliedTexture == 2)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureThird;
                selectedTexture = F16TextureThird;
            }
        }
        // Same shape as the SPP block, with JET thumbnails and textures. It leaves the JET preview
        // image to SetTexturesOutlines.
        if (JET.activeInHierarchy == true)
        {
            Texture1Image.sprite = JETMaterialCosmicBlueSprite;
            Texture2Image.sprite = JETMaterialEmeraldSprite;
            Texture3Image.sprite = JETMaterialBloodSprite;
            Texture4Image.sprite = JETMaterialAmethystSprite;
            Texture5Image.sprite = JETMaterialLapisLazuliSprite;
            Texture6Image.sprite = JETMaterialVoltSprite;
            SelectedTextureInt = JETappliedTexture;
            if (JETappliedTexture == 0)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialCosmicBlue;
                selectedTexture = JETMaterialCosmicBlue;
            }
            else if (JETappliedTexture == 1)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialEmerald;
                selectedTexture = JETMaterialEmerald;
            }
            else if (JETappliedTexture == 2)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialBlood;
                selectedTexture = JETMaterialBlood;
            }
            else if (JETappliedTexture == 3)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialAmethyst;
                selectedTexture = JETMaterialAmethyst;
            }
            else if (JETappliedTexture == 4)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialLapisLazuli;
                selectedTexture = JETMaterialLapisLazuli;
            }
            else if (JETappliedTexture == 5)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialVolt;
                selectedTexture = JETMaterialVolt;
            }
        }
        // Called last, so labels, prices and frames are drawn from the indices just loaded.
        // Calling it earlier would draw from whatever SelectedTextureInt held before Start.
        SetTexturesOutlines();
    }

    /// <summary>
    /// Redraws the panel from current state and changes no mesh. First it writes the labels and
    /// prices for the active plane, then sets frame colors from that plane's applied index and
    /// SelectedTextureInt, then sets the SPP, P47 and JET preview images. The plane checks are
    /// separate ifs, so when several planes are active the last matching block's labels and frames
    /// win. Example: SPP active, SPPappliedTexture 2 and SelectedTextureInt 4 give slot 3 blue,
    /// slot 5 green and the other four black.
    /// </summary>
    public void SetTexturesOutlines()
    {
        if (SPP.activeInHierarchy == true)
        {
            // Labels and prices are rewritten on every call, whatever the indices, so they always
            // follow the plane that is active at the time.
            Texture1Name.text = "Default";
            Texture2Name.text = "Green Apple";
            Texture3Name.text = "Morning Sun";
            Texture4Name.text = "Code Red";
            Texture5Name.text = "Purple Rain";
            Texture6Name.text = "Midnight";
            Texture2Cost.text = "750";
            Texture3Cost.text = "750";
            Texture4Cost.text = "750";
            Texture5Cost.text = "750";
            Texture6Cost.text = "750";
            // Each applied-index branch first paints all six frames, blue on the applied slot and
            // black elsewhere, and only then adds green, so no green left by an earlier call
            // survives. If the applied index is outside 0 to 5, none of these branches runs and
            // the frames keep their earlier colors.
            if (SPPappliedTexture == 0)
            {
                Texture1Outline.color = new Color32(32, 128, 255, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                // The inner chain leaves out the applied index. When SelectedTextureInt equals it,
                // that slot stays blue and nothing turns green; an index outside 0 to 5 also adds
                // no green.
                if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (SPPappliedTexture == 1)
            {
                // Applied slot 1: slot 2 is blue, and the inner chain covers every index except 1.
                // For example, SelectedTextureInt 0 turns the Default frame green.
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(32, 128, 255, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (SPPappliedTexture == 2)
            {
                // Applied slot 2: slot 3 is blue, and a preview of any other index from 0 to 5
                // paints its frame green.
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(32, 128, 255, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (SPPappliedTexture == 3)
            {
                // Applied slot 3: slot 4 is blue, and the inner chain leaves out index 3.
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(32, 128, 255, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (SPPappliedTexture == 4)
            {
                // Applied slot 4: slot 5 is blue, and the inner chain leaves out index 4.
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(32, 128, 255, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (SPPappliedTexture == 5)
            {
                // Applied slot 5: slot 6 is blue, and the inner chain covers indices 0 to 4 only.
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(32, 128, 255, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
            }
        }
        // Same layout as the SPP block, with P47 labels, a price of 1500 in every cost field, and
        // frames driven by P47appliedTexture.
        if (P47.activeInHierarchy == true)
        {
            Texture1Name.text = "Default";
            Texture2Name.text = "Grey Check";
            Texture3Name.text = "Ice Cold";
            Texture4Name.text = "Crimson Red";
            Texture5Name.text = "Navy Blue";
            Texture6Name.text = "Forest Green";
            Texture2Cost.text = "1500";
            Texture3Cost.text = "1500";
            Texture4Cost.text = "1500";
            Texture5Cost.text = "1500";
            Texture6Cost.text = "1500";
            // Frames follow the same blue-then-green rule as the SPP block. For example,
            // P47appliedTexture 0 with SelectedTextureInt 5 gives the Default frame blue and slot
            // 6 green.
            if (P47appliedTexture == 0)
            {
                Texture1Outline.color = new Color32(32, 128, 255, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (P47appliedTexture == 1)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(32, 128, 255, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (P47appliedTexture == 2)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(32, 128, 255, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (P47appliedTexture == 3)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(32, 128, 255, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (P47appliedTexture == 4)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(32, 128, 255, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (P47appliedTexture == 5)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(32, 128, 255, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
            }
        }
        // All six labels and five prices are written even though the F16 has three skins; slots 2
        // to 6 all read Unnamed and cost 2500.
        if (F16.activeInHierarchy == true)
        {
            Texture1Name.text = "Default";
            Texture2Name.text = "Unnamed";
            Texture3Name.text = "Unnamed";
            Texture4Name.text = "Unnamed";
            Texture5Name.text = "Unnamed";
            Texture6Name.text = "Unnamed";
            Texture2Cost.text = "2500";
            Texture3Cost.text = "2500";
            Texture4Cost.text = "2500";
            Texture5Cost.text = "2500";
            Texture6Cost.text = "2500";
            // The frames use the same six-branch pattern as the six-skin planes. Because
            // ApplyColorToPlane stores F16 values only up to 2, the branch taken after an apply on
            // the F16 is one of the first three.
            if (F16appliedTexture == 0)
            {
                Texture1Outline.color = new Color32(32, 128, 255, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                // The F16 chain checks only the index, not whether a skin exists for it. A preview
                // of index 3 paints slot 4 green while the F16 mesh still shows the applied skin.
                if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (F16appliedTexture == 1)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(32, 128, 255, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (F16appliedTexture == 2)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(32, 128, 255, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (F16appliedTexture == 3)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(32, 128, 255, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (F16appliedTexture == 4)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(32, 128, 255, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (F16appliedTexture == 5)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(32, 128, 255, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
            }
        }
        // JET runs last among the separate plane checks, so its labels, its price of 4000 and its
        // frames are the ones left when JET is active along with another plane.
        if (JET.activeInHierarchy == true)
        {
            Texture1Name.text = "Default";
            Texture2Name.text = "Emerald ";
            Texture3Name.text = "Blood";
            Texture4Name.text = "Amethyst";
            Texture5Name.text = "Lapis Lazuli";
            Texture6Name.text = "Volt";
            Texture2Cost.text = "4000";
            Texture3Cost.text = "4000";
            Texture4Cost.text = "4000";
            Texture5Cost.text = "4000";
            Texture6Cost.text = "4000";
            // Frames follow the same blue-then-green rule. For example, JETappliedTexture 1 with
            // SelectedTextureInt 1 leaves slot 2 blue and no frame green.
            if (JETappliedTexture == 0)
            {
                Texture1Outline.color = new Color32(32, 128, 255, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (JETappliedTexture == 1)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(32, 128, 255, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (JETappliedTexture == 2)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(32, 128, 255, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (JETappliedTexture == 3)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(32, 128, 255, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (JETappliedTexture == 4)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(32, 128, 255, 255);
                Texture6Outline.color = new Color32(0, 0, 0, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 5)
                {
                    Texture6Outline.color = new Color32(0, 180, 0, 255);
                }
            }
            else if (JETappliedTexture == 5)
            {
                Texture1Outline.color = new Color32(0, 0, 0, 255);
                Texture2Outline.color = new Color32(0, 0, 0, 255);
                Texture3Outline.color = new Color32(0, 0, 0, 255);
                Texture4Outline.color = new Color32(0, 0, 0, 255);
                Texture5Outline.color = new Color32(0, 0, 0, 255);
                Texture6Outline.color = new Color32(32, 128, 255, 255);
                if (SelectedTextureInt == 0)
                {
                    Texture1Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 1)
                {
                    Texture2Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 2)
                {
                    Texture3Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 3)
                {
                    Texture4Outline.color = new Color32(0, 180, 0, 255);
                }
                else if (SelectedTextureInt == 4)
                {
                    Texture5Outline.color = new Color32(0, 180, 0, 255);
                }
            }
        }
        // Runs after the plane blocks whichever plane is active, so each of these three preview
        // images always follows its own plane's applied index. An index outside 0 to 5 leaves that
        // image as it was.
        if (SPPappliedTexture == 0)
        {
            SPPScreenshot.sprite = SPPWhitePearlScreenshot;
        }
        else if (SPPappliedTexture == 1)
        {
            SPPScreenshot.sprite = SPPGreenAppleScreenshot;
        }
        else if (SPPappliedTexture == 2)
        {
            SPPScreenshot.sprite = SPPMorningSunScreenshot;
        }
        else if (SPPappliedTexture == 3)
        {
            SPPScreenshot.sprite = SPPCodeRedScreenshot;
        }
        else if (SPPappliedTexture == 4)
        {
            SPPScreenshot.sprite = SPPPurpleRainScreenshot;
        }
        else if (SPPappliedTexture == 5)
        {
            SPPScreenshot.sprite = SPPMidnightBlackScreenshot;
        }
        // P47 preview image chosen from P47appliedTexture, even when P47 is not the active plane.
        if (P47appliedTexture == 0)
        {
            P47Screenshot.sprite = P47DarkGreenCleanScreenshot;
        }
        else if (P47appliedTexture == 1)
        {
            P47Screenshot.sprite = P47CheckCleanScreenshot;
        }
        else if (P47appliedTexture == 2)
        {
            P47Screenshot.sprite = P47IceColdScreenshot;
        }
        else if (P47appliedTexture == 3)
        {
            P47Screenshot.sprite = P47CrimsonRedScreenshot;
        }
        else if (P47appliedTexture == 4)
        {
            P47Screenshot.sprite = P47NavyBlueScreenshot;
        }
        else if (P47appliedTexture == 5)
        {
            P47Screenshot.sprite = P47ForestGreenScreenshot;
        }
        // JET preview image chosen from JETappliedTexture, even when JET is not the active plane.
        if (JETappliedTexture == 0)
        {
            JETScreenshot.sprite = JETCosmicBlueScreenshot;
        }
        else if (JETappliedTexture == 1)
        {
            JETScreenshot.sprite = JETEmeraldScreenshot;
        }
        else if (JETappliedTexture == 2)
        {
            JETScreenshot.sprite = JETBloodScreenshot;
        }
        else if (JETappliedTexture == 3)
        {
            JETScreenshot.sprite = JETAmethystScreenshot;
        }
        else if (JETappliedTexture == 4)
        {
            JETScreenshot.sprite = JETLapisLazuliScreenshot;
        }
        else if (JETappliedTexture == 5)
        {
            JETScreenshot.sprite = JETVoltScreenshot;
        }
    }

    /// <summary>
    /// Resyncs the panel after the active plane changes. It sets SelectedTextureInt to that plane's
    /// applied index, loads that plane's thumbnails, and puts the applied skin back on its mesh.
    /// The chains are else-if, so only the first active plane in the order SPP, P47, F16, JET is
    /// handled. It does not call SetTexturesOutlines, so labels, prices and frame colors keep their
    /// earlier state until that method runs; selectedTexture is also left as it was.
    /// </summary>
    public void ChangingPlaneOutlineColorChange()
    {
        // This first pass drops any preview that was never applied, so the texture chosen below is
        // the saved skin, not the slot last clicked. If no plane is active, SelectedTextureInt
        // keeps its value and the second chain does nothing.
        if (SPP.activeInHierarchy == true)
        {
            SelectedTextureInt = SPPappliedTexture;
        }
        else if (P47.activeInHierarchy == true)
        {
            SelectedTextureInt = P47appliedTexture;
        }
        else if (F16.activeInHierarchy == true)
        {
            SelectedTextureInt = F16appliedTexture;
        }
        else if (JET.activeInHierarchy == true)
        {
            SelectedTextureInt = JETappliedTexture;
        }
        // Uses the same order of checks as the pass above, so this block always handles the plane
        // whose applied index was just copied.
        if (SPP.activeInHierarchy == true)
        {
            Texture1Image.sprite = SPPWhitePearlTextureSprite;
            Texture2Image.sprite = SPPGreenAppleTextureSprite;
            Texture3Image.sprite = SPPMorningSunTextureSprite;
            Texture4Image.sprite = SPPCodeRedTextureSprite;
            Texture5Image.sprite = SPPPurpleRainTextureSprite;
            Texture6Image.sprite = SPPMidnightBlackTextureSprite;
            // SelectedTextureInt equals SPPappliedTexture here. For example, an applied 5 puts
            // MidnightBlack back on the mesh even if another skin was previewed before the plane
            // switch.
            if (SelectedTextureInt == 0)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialWhitePearl;
            }
            else if (SelectedTextureInt == 1)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialGreenApple;
            }
            else if (SelectedTextureInt == 2)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMorningSun;
            }
            else if (SelectedTextureInt == 3)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialCodeRed;
            }
            else if (SelectedTextureInt == 4)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialPurpleRain;
            }
            else if (SelectedTextureInt == 5)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMidnightBlack;
            }
            // Leaves the preview equal to the applied index, so a later SetTexturesOutlines draws
            // the applied slot in blue and no slot in green.
            SelectedTextureInt = SPPappliedTexture;
        }
        else if (P47.activeInHierarchy == true)
        {
            // P47 case: the six P47 thumbnails go into the slots, and the saved P47 skin goes back
            // on its mesh.
            Texture1Image.sprite = P47TextureDarkGreenCleanSprite;
            Texture2Image.sprite = P47TextureCheckCleanSprite;
            Texture3Image.sprite = P47TextureIceColdSprite;
            Texture4Image.sprite = P47TextureCrimsonRedSprite;
            Texture5Image.sprite = P47TextureNavyBlueSprite;
            Texture6Image.sprite = P47TextureForestGreenSprite;
            if (SelectedTextureInt == 0)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialDarkGreenCleanTexture;
            }
            else if (SelectedTextureInt == 1)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCheckCleanTexture;
            }
            else if (SelectedTextureInt == 2)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialIceColdTexture;
            }
            else if (SelectedTextureInt == 3)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCrimsonRedTexture;
            }
            else if (SelectedTextureInt == 4)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialNavyBlueTexture;
            }
            else if (SelectedTextureInt == 5)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialForestGreenTexture;
            }
            SelectedTextureInt = P47appliedTexture;
        }
        else if (F16.activeInHierarchy == true)
        {
            // Only three F16 thumbnails are set, and an applied F16 index above 2 would match no
            // branch below.
            Texture1Image.sprite = F16TextureFirstSprite;
            Texture2Image.sprite = F16TextureSecondSprite;
            Texture3Image.sprite = F16TextureThirdSprite;
            if (SelectedTextureInt == 0)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureFirst;
            }
            else if (SelectedTextureInt == 1)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureSecond;
            }
            else if (SelectedTextureInt == 2)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureThird;
            }
            SelectedTextureInt = F16appliedTexture;
        }
        else if (JET.activeInHierarchy == true)
        {
            // JET case: same steps with the six JET thumbnails and textures.
            Texture1Image.sprite = JETMaterialCosmicBlueSprite;
            Texture2Image.sprite = JETMaterialEmeraldSprite;
            Texture3Image.sprite = JETMaterialBloodSprite;
            Texture4Image.sprite = JETMaterialAmethystSprite;
            Texture5Image.sprite = JETMaterialLapisLazuliSprite;
            Texture6Image.sprite = JETMaterialVoltSprite;
            if (SelectedTextureInt == 0)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialCosmicBlue;
            }
            else if (SelectedTextureInt == 1)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialEmerald;
            }
            else if (SelectedTextureInt == 2)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialBlood;
            }
            else if (SelectedTextureInt == 3)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialAmethyst;
            }
            else if (SelectedTextureInt == 4)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialLapisLazuli;
            }
            else if (SelectedTextureInt == 5)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialVolt;
            }
            SelectedTextureInt = JETappliedTexture;
        }
    }

    /// <summary>
    /// UI entry point for a slot button. textureIndex is the slot index counted from 0, not from 1. It
    /// previews that skin on the active plane without saving anything, so leaving without applying
    /// can still restore the saved skin. An index with no matching skin (for example, 3 to 5 on
    /// F16) still becomes SelectedTextureInt: the mesh is unchanged, but the outline code will mark
    /// that slot green.
    /// </summary>
    public void ChangeTexture(int textureIndex)
    {
        // Stored before the plane checks, so the redraw at the end uses it even when no texture
        // branch matches, such as index 4 on the F16.
        SelectedTextureInt = textureIndex;
        // With several planes active, only the first in the order SPP, P47, F16, JET gets the
        // preview, because these are else-if checks.
        if (SPP.activeInHierarchy == true)
        {
            // Every matching branch sets the mesh and selectedTexture together, so the two always
            // agree after a valid index.
            if (SelectedTextureInt == 0)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialWhitePearl;
                selectedTexture = SPPMaterialWhitePearl;
            }
            else if (SelectedTextureInt == 1)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialGreenApple;
                selectedTexture = SPPMaterialGreenApple;
            }
            else if (SelectedTextureInt == 2)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMorningSun;
                selectedTexture = SPPMaterialMorningSun;
            }
            else if (SelectedTextureInt == 3)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialCodeRed;
                selectedTexture = SPPMaterialCodeRed;
            }
            else if (SelectedTextureInt == 4)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialPurpleRain;
                selectedTexture = SPPMaterialPurpleRain;
            }
            else if (SelectedTextureInt == 5)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMidnightBlack;
                selectedTexture = SPPMaterialMidnightBlack;
            }
        }
        else if (P47.activeInHierarchy == true)
        {
            // P47 preview: the same six-way mapping as SPP, over the P47 textures.
            if (SelectedTextureInt == 0)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialDarkGreenCleanTexture;
                selectedTexture = P47MaterialDarkGreenCleanTexture;
            }
            else if (SelectedTextureInt == 1)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCheckCleanTexture;
                selectedTexture = P47MaterialCheckCleanTexture;
            }
            else if (SelectedTextureInt == 2)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialIceColdTexture;
                selectedTexture = P47MaterialIceColdTexture;
            }
            else if (SelectedTextureInt == 3)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCrimsonRedTexture;
                selectedTexture = P47MaterialCrimsonRedTexture;
            }
            else if (SelectedTextureInt == 4)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialNavyBlueTexture;
                selectedTexture = P47MaterialNavyBlueTexture;
            }
            else if (SelectedTextureInt == 5)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialForestGreenTexture;
                selectedTexture = P47MaterialForestGreenTexture;
            }
        }
        else if (F16.activeInHierarchy == true)
        {
            // Only indices 0 to 2 have F16 textures; for 3 to 5 the mesh and selectedTexture keep
            // their previous values.
            if (SelectedTextureInt == 0)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureFirst;
                selectedTexture = F16TextureFirst;
            }
            else if (SelectedTextureInt == 1)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureSecond;
                selectedTexture = F16TextureSecond;
            }
            else if (SelectedTextureInt == 2)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureThird;
                selectedTexture = F16TextureThird;
            }
        }
        else if (JET.activeInHierarchy == true)
        {
            // JET preview: the same six-way mapping over the JET textures.
            if (SelectedTextureInt == 0)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialCosmicBlue;
                selectedTexture = JETMaterialCosmicBlue;
            }
            else if (SelectedTextureInt == 1)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialEmerald;
                selectedTexture = JETMaterialEmerald;
            }
            else if (SelectedTextureInt == 2)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialBlood;
                selectedTexture = JETMaterialBlood;
            }
            else if (SelectedTextureInt == 3)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialAmethyst;
                selectedTexture = JETMaterialAmethyst;
            }
            else if (SelectedTextureInt == 4)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialLapisLazuli;
                selectedTexture = JETMaterialLapisLazuli;
            }
            else if (SelectedTextureInt == 5)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialVolt;
                selectedTexture = JETMaterialVolt;
            }
        }
        // Redrawn last so the new preview is framed green against the applied blue. Example: SPP
        // applied 0 and textureIndex 3 give slot 1 blue and slot 4 green. Choosing the applied
        // slot again leaves only the blue frame.
        SetTexturesOutlines();
    }

    /// <summary>
    /// Commits the previewed slot for the first active plane in the order SPP, P47, F16, JET. It
    /// sets the mesh from SelectedTextureInt, copies that index into the plane's applied index,
    /// writes the matching PlayerPrefs key, and then redraws. Afterwards preview equals applied, so
    /// the redraw shows only the blue frame, now on the new slot.
    /// </summary>
    public void ApplyColorToPlane()
    {
        // The texture is chosen from SelectedTextureInt here, not from selectedTexture, so the
        // result does not depend on an earlier ChangeTexture call having run.
        if (SPP.activeInHierarchy == true)
        {
            if (SelectedTextureInt == 0)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialWhitePearl;
            }
            else if (SelectedTextureInt == 1)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialGreenApple;
            }
            else if (SelectedTextureInt == 2)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMorningSun;
            }
            else if (SelectedTextureInt == 3)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialCodeRed;
            }
            else if (SelectedTextureInt == 4)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialPurpleRain;
            }
            else if (SelectedTextureInt == 5)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMidnightBlack;
            }
            // The index is copied as it is. A value outside 0 to 5 changes neither mesh nor
            // frames, but it is still saved and becomes the applied index.
            SPPappliedTexture = SelectedTextureInt;
            // PlayerPrefs.SetInt updates the value that Start reads on the next launch. Unity
            // writes prefs to disk on a normal quit or on PlayerPrefs.Save.
            PlayerPrefs.SetInt("SPPappliedTexture", SPPappliedTexture);
        }
        else if (P47.activeInHierarchy == true)
        {
            if (SelectedTextureInt == 0)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialDarkGreenCleanTexture;
            }
            else if (SelectedTextureInt == 1)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCheckCleanTexture;
            }
            else if (SelectedTextureInt == 2)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialIceColdTexture;
            }
            else if (SelectedTextureInt == 3)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCrimsonRedTexture;
            }
            else if (SelectedTextureInt == 4)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialNavyBlueTexture;
            }
            else if (SelectedTextureInt == 5)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialForestGreenTexture;
            }
            // Same commit step as for SPP, under the P47 key.
            P47appliedTexture = SelectedTextureInt;
            PlayerPrefs.SetInt("P47appliedTexture", P47appliedTexture);
        }
        else if (F16.activeInHierarchy == true)
        {
            if (SelectedTextureInt == 0)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureFirst;
            }
            else if (SelectedTextureInt == 1)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureSecond;
            }
            else if (SelectedTextureInt == 2)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureThird;
            }
            // Only the F16's three skins are stored; a slot past them leaves the applied skin.
            if (SelectedTextureInt <= 2)
            {
                F16appliedTexture = SelectedTextureInt;
                PlayerPrefs.SetInt("F16appliedTexture", F16appliedTexture);
            }
        }
        else if (JET.activeInHierarchy == true)
        {
            if (SelectedTextureInt == 0)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialCosmicBlue;
            }
            else if (SelectedTextureInt == 1)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialEmerald;
            }
            else if (SelectedTextureInt == 2)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialBlood;
            }
            else if (SelectedTextureInt == 3)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialAmethyst;
            }
            else if (SelectedTextureInt == 4)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialLapisLazuli;
            }
            else if (SelectedTextureInt == 5)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialVolt;
            }
            // Same commit step under the JET key, with no range check on the index.
            JETappliedTexture = SelectedTextureInt;
            PlayerPrefs.SetInt("JETappliedTexture", JETappliedTexture);
        }
        // After the commit, preview and applied match, so no slot is framed green.
        SetTexturesOutlines();
    }

    /// <summary>
    /// Discards a preview. For the first active plane in the order SPP, P47, F16, JET, it sets
    /// SelectedTextureInt back to the applied index, restores that skin on the mesh, and then
    /// redraws so no green frame remains. Example: JET applied 1 and previewed 4; afterwards the
    /// mesh shows Emerald again and only slot 2 is framed, in blue.
    /// </summary>
    public void PressingBackWithoutApplying()
    {
        if (SPP.activeInHierarchy == true)
        {
            // The reset comes before the chain, so the chain reads the saved index and not the
            // preview.
            SelectedTextureInt = SPPappliedTexture;
            if (SelectedTextureInt == 0)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialWhitePearl;
            }
            else if (SelectedTextureInt == 1)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialGreenApple;
            }
            else if (SelectedTextureInt == 2)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMorningSun;
            }
            else if (SelectedTextureInt == 3)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialCodeRed;
            }
            else if (SelectedTextureInt == 4)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialPurpleRain;
            }
            else if (SelectedTextureInt == 5)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMidnightBlack;
            }
        }
        else if (P47.activeInHierarchy == true)
        {
            // P47 case: the reset and the restore follow the same order as for SPP.
            SelectedTextureInt = P47appliedTexture;
            if (SelectedTextureInt == 0)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialDarkGreenCleanTexture;
            }
            else if (SelectedTextureInt == 1)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCheckCleanTexture;
            }
            else if (SelectedTextureInt == 2)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialIceColdTexture;
            }
            else if (SelectedTextureInt == 3)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCrimsonRedTexture;
            }
            else if (SelectedTextureInt == 4)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialNavyBlueTexture;
            }
            else if (SelectedTextureInt == 5)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialForestGreenTexture;
            }
        }
        else if (F16.activeInHierarchy == true)
        {
            // An F16 applied index is 2 or less when ApplyColorToPlane wrote it, so one of the
            // three branches below restores the mesh.
            SelectedTextureInt = F16appliedTexture;
            if (SelectedTextureInt == 0)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureFirst;
            }
            else if (SelectedTextureInt == 1)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureSecond;
            }
            else if (SelectedTextureInt == 2)
            {
                F16.GetComponentInChildren<MeshRenderer>().material.mainTexture = F16TextureThird;
            }
        }
        else if (JET.activeInHierarchy == true)
        {
            // JET case: the reset and the restore follow the same order as for SPP.
            SelectedTextureInt = JETappliedTexture;
            if (SelectedTextureInt == 0)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialCosmicBlue;
            }
            else if (SelectedTextureInt == 1)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialEmerald;
            }
            else if (SelectedTextureInt == 2)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialBlood;
            }
            else if (SelectedTextureInt == 3)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialAmethyst;
            }
            else if (SelectedTextureInt == 4)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialLapisLazuli;
            }
            else if (SelectedTextureInt == 5)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialVolt;
            }
        }
        // If no plane is active, nothing above runs, and this call refreshes only the three
        // preview images, because every label and frame block in SetTexturesOutlines needs an
        // active plane.
        SetTexturesOutlines();
    }
}
