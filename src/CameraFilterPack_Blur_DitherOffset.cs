/*
 * Applies a camera image effect that passes each frame through the Blur_DitherOffset shader, with
 * a looping time value, dither level, offset distance and screen size. During play, Update copies
 * the static ChangeLevel and ChangeDistance into the instance fields, so other code can change the
 * effect.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Camera Filter Pack/Blur/DitherOffset")]
public class CameraFilterPack_Blur_DitherOffset : MonoBehaviour
{
    private float TimeX = 1.0f;
    public Shader SCShader;
    private Vector4 ScreenResolution;
    private Material SCMaterial;

    /// <summary>
    /// These are static, so every instance shares them, and whichever instance runs Start last sets
    /// them from its own inspector values.
    /// </summary>
    public static int ChangeLevel;
    public static Vector2 ChangeDistance;

    [Range(1, 16)]
    public int Level = 4;
    public Vector2 Distance = new Vector2(30, 0);

    /// <summary>
    /// The material is created on first use, hidden and not saved, and OnDisable destroys it.
    /// </summary>
    Material material
    {
        get
        {
            if (SCMaterial == null)
            {
                SCMaterial = new Material(SCShader);
                SCMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return SCMaterial;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        ChangeLevel = Level;
        ChangeDistance = Distance;


        SCShader = Shader.Find("CameraFilterPack/Blur_DitherOffset");
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
            return;
        }

    }


    void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
    {
        if (SCShader != null)
        {
            TimeX += Time.deltaTime;
            // Wrapping keeps the time sent to the shader between 0 and about 100.
            if (TimeX > 100) TimeX = 0;
            material.SetFloat("_TimeX", TimeX);
            material.SetFloat("_Level", Level);

            material.SetVector("_Distance", Distance);
            material.SetVector("_ScreenResolution", new Vector4(sourceTexture.width, sourceTexture.height, 0.0f, 0.0f));


            Graphics.Blit(sourceTexture, destTexture, material);
        }
        else
        {
            // Without the shader, the frame is copied through unchanged.
            Graphics.Blit(sourceTexture, destTexture);
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Application.isPlaying)
        {
            Level = ChangeLevel;
            Distance = ChangeDistance;
        }
    }

    void OnDisable()
    {
        if (SCMaterial)
        {
            DestroyImmediate(SCMaterial);
        }
    }
}
