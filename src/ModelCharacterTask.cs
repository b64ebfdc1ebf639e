/*
 * Base class for tasks drawn as a 3D model: it keeps a position, rotation, scale, alpha and an
 * axis-aligned collision box around the origin, and its Draw passes these to
 * DrawManager.DrawModel. Every constructor adds ATTRIBUTE_CHARACTER_MODEL, so DrawManager's model
 * pass picks these tasks up.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		// モデルを扱うキャラクタータスクのベースクラス
		public class ModelCharacterTask : CharacterTask
		{
				public Model m_model = null;
				public bool m_alphaOn = false;
				public Vector3 m_centerPosition = new Vector3();
				public BoundingBox m_collisionBox = new BoundingBox();

				public Vector3 m_rotate = new Vector3( 0, 0, 0 );			//回転情報

				/// <summary>
				/// Scaling is on by default with a unit scale, which leaves the model's size
				/// unchanged.
				/// </summary>
				public bool m_scaleOn = true;
				public Vector3 m_scale = new Vector3( 1,1,1 );				// 拡大縮小率

				public float m_alpha = 1.0f;								// α値(0f～1f)

				public ModelCharacterTask() :base ( Task.ID.DEFAULT, ATTRIBUTE_CHARACTER_MODEL, 0 )	
				{
						
				}
				public ModelCharacterTask( ID taskID ) : base( taskID, ATTRIBUTE_CHARACTER_MODEL, 0 )
				{
						
				}
				public ModelCharacterTask( ID taskID, uint taskAttribute ) : base( taskID, taskAttribute | ATTRIBUTE_CHARACTER_MODEL, 0 )
				{
						
				}
				public ModelCharacterTask( ID taskID, int taskNo ) : base( taskID, ATTRIBUTE_CHARACTER_MODEL, taskNo )
				{
						
				}
				public ModelCharacterTask( ID taskID, uint taskAttribute, int taskNo ) : base( taskID, taskAttribute | ATTRIBUTE_CHARACTER_MODEL, taskNo )
				{
						
				}
				public virtual void LoadModel()
				{

				}
				//モデルを他のクラスから参照するときに使用する	
				public virtual Model GetModel( )
				{
						return m_model;
				}
				public virtual void SetCoordinate( Vector3 center )
				{
						m_centerPosition = center;
				}
				public virtual void SetCoordinate( Vector3 center, Vector3 collisionSize )
				{
						m_centerPosition = center;
						SetCollisionBox( collisionSize );
				}
				public virtual void SetCollisionBox( float size )
				{
						// size is a half-extent: 50 gives a box from -50 to 50 on every axis.
						m_collisionBox = new BoundingBox ( new Vector3( -size, -size, -size ),new Vector3( size, size, size ) );
				}
				public virtual void SetCollisionBox( Vector3 size )
				{
						m_collisionBox = new BoundingBox ( new Vector3( -size.X, -size.Y, -size.Z ),new Vector3( size.X, size.Y, size.Z ) );
				}
				/// <summary>
				/// Only the Z extent is used, so a box from -50 to 50 gives 50, whatever its X and
				/// Y sizes are.
				/// </summary>
				public virtual float GetHitRadius()
				{
					//１辺の長さの半分を当たり半径とする
					return ( m_collisionBox.Max.Z - m_collisionBox.Min.Z )/2;
				}
				public override void Draw()
				{
						// Tasks with no model loaded are skipped rather than drawn.
						if( m_model == null )
						{
								return;
						}
						DrawManager.DrawModel(
								m_model,
								m_centerPosition,
								m_rotate,
								m_scaleOn,
								m_scale,
								m_alphaOn,
								m_alpha );
				}
		}
}
