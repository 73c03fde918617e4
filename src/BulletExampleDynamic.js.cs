/*
 * Fires a ray from the screen centre on the Fire1 button and projects a bullet-hole decal where it
 * hits. Static hits go into one shared decals mesh built from an instantiated prefab, terrain or
 * mesh geometry alike. Rigidbody hits are handed to that object's own script. At most 50
 * projectors are kept, oldest removed first, and each successful decal advances a UV rectangle
 * index so consecutive holes use different atlas regions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Edelweiss.DecalSystem;

[Serializable]
public class BulletExampleDynamicJS : MonoBehaviour
{
    public GameObject decalsPrefab;

    private DS_Decals m_Decals;
    private Matrix4x4 m_WorldToDecalsMatrix;

    /// <summary>
    /// Holds projectors in creation order, so index 0 is always the oldest and is the one evicted
    /// when the count reaches 50.
    /// </summary>
    private List<DecalProjector> m_DecalProjectors = new List<DecalProjector>();
    private DecalsMesh m_DecalsMesh;
    private DecalsMeshCutter m_DecalsMeshCutter;

    public float decalProjectorOffset = 0.5f;
    public Vector3 decalScale = new Vector3(0.2f, 2f, 0.2f);
    public float cullingAngle = 90f;
    public float meshOffset = 0.001f;

    /// <summary>
    /// Index into m_Decals.uvRectangles, passed to each new projector as its UV rectangle.
    /// </summary>
    private int m_UVRectangleIndex = 0;

    /// <summary>
    /// Cycles the index and wraps to 0 at the end. With four rectangles it goes 0, 1, 2, 3, 0.
    /// </summary>
    private void NextUVRectangleIndex()
    {
        m_UVRectangleIndex += 1;
        if ( m_UVRectangleIndex >= m_Decals.uvRectangles.Length )
            m_UVRectangleIndex = 0;
    }

    public virtual void Start()
    {
        // The prefab is instantiated once per component, and all static-surface decals are written
        // into its DS_Decals.
        GameObject decalsGameObject = ((GameObject)UnityEngine.Object.Instantiate(decalsPrefab));
        m_Decals = decalsGameObject.GetComponentInChildren<DS_Decals>();

        if ( m_Decals == null ) 
            Debug.LogError("The 'decalsPrefab' does not contain a 'DS_Decals' instance!");
        else
        {
            m_DecalsMesh = new DecalsMesh( (Decals)m_Decals );
            m_DecalsMeshCutter = new DecalsMeshCutter();

            // Captured once here and reused for every terrain hit in Update, so it reflects the
            // decals object's transform at Start.
            m_WorldToDecalsMatrix = m_Decals.CachedTransform.worldToLocalMatrix;
        }
    }

    public virtual void Update()
    {   
        if ( Input.GetButtonDown("Fire1") ) 
        {
            // Viewport (0.5, 0.5) is the centre of the screen, so shots go where a crosshair would
            // sit.
            Ray ray = Camera.main.ViewportPointToRay( new Vector3(0.5f, 0.5f, 0));
            RaycastHit hit = new RaycastHit();

            if ( Physics.Raycast(ray, out hit, Mathf.Infinity) )
            {
                // is the hit.collider a rigidbody?
                if ( hit.rigidbody == null )
                {
                    //first remove the old projectors
                    if ( m_DecalProjectors.Count >= 50 )
                    {
                        // Removing from both the list and the decals mesh keeps them in step; the
                        // removed projector's geometry disappears at the next UpdateDecalsMeshes.
                        DecalProjector tmp = m_DecalProjectors[0];
                        m_DecalProjectors.RemoveAt(0);

                        m_DecalsMesh.RemoveProjector( tmp );
                    }

                    // create a new projector
                    Vector3 position = hit.point - decalProjectorOffset * ray.direction.normalized;
                    Vector3 up = Camera.main.transform.up;
                    Vector3 forward = -Camera.main.transform.forward;
                    
                    // The projector's forward axis becomes camera up and its up axis faces back
                    // toward the camera. A random spin about that up axis then varies each hole's
                    // orientation.
                    Quaternion rotation = Quaternion.LookRotation(up, forward);
                    Quaternion randomRotation = Quaternion.Euler(0, UnityEngine.Random.Range(0, 360f), 0);

                    rotation = rotation * randomRotation;

                    // do not use the hit.transform object. It may be null (Terrain)
                    TerrainCollider tmpTerrainCollider = hit.collider as TerrainCollider;
                    if ( tmpTerrainCollider != null )
                    {
                        Terrain terrain = tmpTerrainCollider.GetComponent<Terrain>();
                        if ( terrain != null )
                        {
                            // The same UV index is passed for both UV arguments of the projector.
                            DecalProjector newProjector = new DecalProjector( position, rotation, decalScale,
                            cullingAngle, meshOffset, m_UVRectangleIndex, m_UVRectangleIndex );

                            m_DecalProjectors.Add(newProjector);   
                            
                            m_DecalsMesh.AddProjector( newProjector ); 

                            // The terrain's matrix is built from its position only, with identity
                            // rotation and unit scale, then combined with the cached
                            // world-to-decals matrix before adding terrain geometry.
                            Matrix4x4 terrainToDecalsMatrix = Matrix4x4.TRS(terrain.transform.position, Quaternion.identity, Vector3.one) * m_WorldToDecalsMatrix;

                            m_DecalsMesh.Add( terrain, terrainToDecalsMatrix );
                            
                            // Order matters: geometry must be added before cutting, cutting
                            // precedes the vertex offset, and only then is the result pushed to
                            // the visible meshes.
                            m_DecalsMeshCutter.CutDecalsPlanes( m_DecalsMesh );
                            
                            m_DecalsMesh.OffsetActiveProjectorVertices();
                            
                            m_Decals.UpdateDecalsMeshes( m_DecalsMesh );
                            
                            // Advanced only after a decal was built, so failed or skipped hits do
                            // not consume a UV rectangle.
                            NextUVRectangleIndex();
                        }
                        else
                            Debug.Log("Terrain is null!");
                    }
                    else
                    {
                        MeshCollider meshCollider = hit.collider.GetComponent<MeshCollider>();
                        MeshFilter meshFilter = hit.collider.GetComponent<MeshFilter>();
                        if ( meshCollider != null || meshFilter != null) 
                        {
                            Mesh mesh = null;

                            // A MeshCollider's mesh is preferred over the MeshFilter's when both
                            // exist; if neither yields a mesh, nothing is added.
                            if ( meshCollider != null )
                                mesh = meshCollider.sharedMesh;
                            else if ( meshFilter != null )
                                mesh = meshFilter.sharedMesh;

                            if ( mesh != null )
                            {
                                DecalProjector newProjector = new DecalProjector( position, rotation, decalScale,
                                cullingAngle, meshOffset, m_UVRectangleIndex, m_UVRectangleIndex );

                                m_DecalProjectors.Add(newProjector);    
                                
                                m_DecalsMesh.AddProjector( newProjector );

                                // Matrices come from the renderer's transform, not the collider's,
                                // to map the mesh between local and world space.
                                Matrix4x4 worldToLocalMatrix = hit.collider.renderer.transform.worldToLocalMatrix;
                                Matrix4x4 localToWorldMatrix = hit.collider.renderer.transform.localToWorldMatrix;                        

                                m_DecalsMesh.Add(mesh, worldToLocalMatrix, localToWorldMatrix);
                                
                                m_DecalsMeshCutter.CutDecalsPlanes( m_DecalsMesh );
                                
                                m_DecalsMesh.OffsetActiveProjectorVertices();
                                
                                m_Decals.UpdateDecalsMeshes( m_DecalsMesh );
                                
                                NextUVRectangleIndex();
                            }
                        }
                    }
                }
                else
                {
                    // Hits on rigidbodies go to the hit object's own BulletExampleDynamicObjectJS
                    // instead of the shared decals mesh; a rigidbody without that script gets no hole.
                    BulletExampleDynamicObjectJS script = hit.collider.GetComponent<BulletExampleDynamicObjectJS>();
                    // The projector is not added to the shared list or the 50-projector cap here;
                    // the hit object's script handles it.
                    if ( script != null )
                        script.AddDecalProjector(ray, hit);
                }
            }
        }
    }
}
