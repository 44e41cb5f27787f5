/*
 * Builds a ribbon mesh behind a moving transform. Itterate records a section (a world point, an up
 * direction and a timestamp) whenever the transform has moved more than minDistance from the
 * newest section. UpdateTrail drops sections older than time and turns the rest into a strip with
 * two vertices per section, fading colour and height by age. Sections are kept newest first, so
 * index 0 is the head of the trail.
 */
using UnityEngine;
using System.Collections.Generic;

class WeaponTrailSection
{
    public Vector3 point;
    public Vector3 upDir;
    public float time;

    public WeaponTrailSection()
    {
    }

    public WeaponTrailSection( Vector3 p, float t )
    {
        point = p;
        time = t;
    }
}

[RequireComponent( typeof(MeshFilter) )]
public class WeaponTrail : MonoBehaviour
{
    public float height = 2.0f;
    public float minDistance = 0.1f;
    public float time = 2.0f;
    public bool alwaysUp = false;
    public float heightFadeTime = 0.0f;
    public float alphaFadeTime = 1.0f;
    public Color startColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    public Color endColor = new Color(1.0f, 1.0f, 1.0f, 0.0f);

    /// <summary>
    /// Newest section at index 0 and oldest at the end; Itterate and UpdateTrail both depend on
    /// this order.
    /// </summary>
    private List<WeaponTrailSection> sections = new List<WeaponTrailSection>();
    private Vector3 position;
    private float now;
    private WeaponTrailSection currentSection;
    private Matrix4x4 localSpaceTransform;
    private Mesh mesh;
    private Vector3[] vertices;
    private Color[] colors;
    private Vector2[] uv;
    private MeshRenderer meshRenderer;
    private Material trailMaterial;

    private bool m_isPaused;

    void Awake()
    {
        var meshFilter = (MeshFilter)(GetComponent(typeof(MeshFilter)));
        mesh = meshFilter.mesh;

        meshRenderer = (MeshRenderer)(GetComponent(typeof(MeshRenderer)));
        trailMaterial = meshRenderer.material;
    }

    public void SetTrailColor(Color color)
    {
        trailMaterial.SetColor("_TintColor", color);
    }

    public void SetTime( float time, float heightFadeTime, float alphaFadeTime )
    {
        this.time = time;
        this.heightFadeTime = heightFadeTime;
        this.alphaFadeTime = alphaFadeTime;
    }

    //Keeps track of and itterates all of the points in the effect.
    public void Itterate( float itterateTime )
    {
        position = transform.position;
        // A section is added on the first call, or once the squared distance from the newest
        // section exceeds minDistance squared; with minDistance 0.1 that means moving more than
        // 0.1 units.
        now = itterateTime;
        // are we up to the next node?
        if ( sections.Count == 0 ||
            ( sections[ 0 ].point - position ).sqrMagnitude > minDistance * minDistance )
        {
            // if so, make a new node
            var section = new WeaponTrailSection();
            section.point = position;
            // With alwaysUp the trail edge points to world up; otherwise it follows the
            // transform's current up direction.
            if ( alwaysUp )
                section.upDir = Vector3.up;
            else
                section.upDir = transform.TransformDirection( Vector3.up );
            section.time = now;

            // add it at the beginning of the list making the beginning of the list always the newest point
            sections.Insert( 0, section );
        }
    }

    public void UpdateTrail( float currentTime, float deltaTime )
    {
        // Clearing first leaves an empty mesh when fewer than two sections survive. The loop below
        // then removes expired sections from the tail: with time 2, a section stamped at 1.0 is
        // removed once currentTime passes 3.0.
        mesh.Clear();
        // remove old nodes
        while ( sections.Count > 0 && currentTime > sections[ sections.Count - 1 ].time + time )
            sections.RemoveAt( sections.Count - 1 );

        // we need a minimum of 2 nodes in our list to do anything
        if ( sections.Count < 2 )
            return;

        // build our vertex arrays
        vertices = new Vector3[ sections.Count * 2 ];
        colors = new Color[ sections.Count * 2 ];
        uv = new Vector2[ sections.Count * 2 ];
        currentSection = sections[ 0 ];
        // Sections are stored in world space; this matrix converts them into the trail object's
        // local space, where the mesh is drawn.
        localSpaceTransform = transform.worldToLocalMatrix;

        float u = 0.0f;
        float v = 0.0f;
        float dt = 0.0f;

        bool fadeHeight = heightFadeTime > 0.0f ? true : false;

        for ( int i = 0; i < sections.Count; i++ )
        {
            currentSection = sections[ i ];

            // Section 0 keeps u and v at 0, so the head is drawn at full height with startColor.
            if ( i != 0 )
            {
                dt = currentTime - currentSection.time;
                // u is the age fraction: with time 2, a section 1.0 old gets u 0.5, halfway along
                // the texture and halfway from startColor to endColor.
                u = Mathf.Clamp01( dt / time );
                // v shrinks the strip height over heightFadeTime; when heightFadeTime is 0, v
                // stays 0 and the full height is kept.
                v = fadeHeight ? Mathf.Clamp01( dt / heightFadeTime ) : 0.0f;
            }

            Vector3 upDir;

            upDir = currentSection.upDir;

            Vector3 heightOffset = upDir * height * (1.0f - v);

            vertices[ i * 2 ] = localSpaceTransform.MultiplyPoint( currentSection.point );
            vertices[ i * 2 + 1 ] = localSpaceTransform.MultiplyPoint( currentSection.point + heightOffset );
            uv[ i * 2 ] = new Vector2( u, 0.0f );
            uv[ i * 2 + 1 ] = new Vector2( u, 1.0f );

            Color frameColor = Color.Lerp( startColor, endColor, u );
            colors[ i * 2 ] = frameColor;
            colors[ i * 2 + 1 ] = frameColor;
        }

        //build our triangles
        int[] triangles = new int[ ( sections.Count - 1 ) * 2 * 3 ];
        // Each adjacent pair of sections forms a quad of two triangles, over vertices 2i,2i+1,2i+2
        // and 2i+2,2i+1,2i+3; three sections give two quads and 12 indices.
        for ( int i = 0; i < triangles.Length / 6; i++ )
        {
            triangles[ i * 6 ] = i * 2;
            triangles[ i * 6 + 1 ] = i * 2 + 1;
            triangles[ i * 6 + 2 ] = i * 2 + 2;

            triangles[ i * 6 + 3 ] = i * 2 + 2;
            triangles[ i * 6 + 4 ] = i * 2 + 1;
            triangles[ i * 6 + 5 ] = i * 2 + 3;
        }



        mesh.vertices = vertices;
        mesh.colors = colors;
        mesh.uv = uv;
        mesh.triangles = triangles;
    }

    public void ClearTrail()
    {
        if (mesh != null)
        {
            mesh.Clear();
            sections.Clear();
        }
    }

    public bool IsPaused
    {
        get
        {
            return m_isPaused;
        }
        set
        {
            m_isPaused = value;
        }
    }

    public int GetSectionCount()
    {
        return sections.Count;
    }

}
