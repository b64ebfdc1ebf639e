/*
 * Holds the shared view and projection matrices and renders a frame in two passes over
 * TaskManager's draw list: first each shown task flagged ATTRIBUTE_CHARACTER_MODEL, then each
 * shown task flagged ATTRIBUTE_CHARACTER_SPRITE inside one SpriteBatch Begin/End pair.
 * SetCoordinate has to run before models are drawn, because DrawModel copies m_camera and
 * m_projection into every effect. The tasks' own Draw methods call back into the public DrawModel
 * and DrawSprite overloads to do the drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		// 描画管理
		public static class DrawManager
		{
				public static Matrix m_world = Matrix.Identity;
				public static Matrix m_camera = Matrix.Identity;
				public static Matrix m_projection = Matrix.Identity;

				public static void Initialize()
				{

				}
				/// <summary>
				/// The camera sits 1000 up and 1000 back from the origin looking toward z 1000, so
				/// objects with growing Z move away from it. The aspect ratio follows the window,
				/// e.g. 800 by 600 gives about 1.333.
				/// </summary>
				public static void SetCoordinate( Rectangle clientBounds )
				{
						//モデルの描画位置（座標）
						//ゲーム内モデルの表示座標基準
						//カメラの視点
						m_camera = Matrix.CreateLookAt(
								new Vector3( 0, 1000, -1000 ),					// カメラ位置
								new Vector3( 0, 0, 1000 ),						// カメラ注視位置
								Vector3.Up										// カメラ上方向ベクトル
								);
						//描画するデバイスのウィンドウのサイズに合わせて変化させる
						m_projection = Matrix.CreatePerspectiveFieldOfView(
								MathHelper.PiOver4,				// フィールドオブビュー
								clientBounds.Width / (float)clientBounds.Height,  // アスペクト比
								1.0f,							// ニアクリップ面
								10000.0f );	
				}
				/// <summary>
				/// Models go first so the sprites drawn afterward lie over them.
				/// </summary>
				public static void Draw( GraphicsDevice graphics )
				{
						//モデル描画
						DrawModel();

						//スプライト描画
						DrawSprite();
				}

				private static void DrawModel()
				{
						int count = Global.m_taskManager.m_drawList.Count;
						for ( int i = 0; i < count; i++ )
						{
								CharacterTask task = Global.m_taskManager.m_drawList[i];
								if ( task.m_show == true )
								{
										if( ( task.m_taskAttribute & Task.ATTRIBUTE_CHARACTER_MODEL ) != 0 )
										{
												task.Draw();
										}
								}
						}
				}

				public static void DrawModel( Model model, Vector3 position, Vector3 rotate,
						bool scaleOn, Vector3 scale,
						bool alphaOn, float alpha)
				{
						// Each mesh's world matrix is its bone's absolute transform, then the
						// optional scale, then rotation about Z, X and Y in that order, then
						// translation to position; XNA multiplies row vectors, so the leftmost
						// factor applies first.
						Matrix[] transforms = new Matrix[model.Bones.Count];
						model.CopyAbsoluteBoneTransformsTo( transforms );

						//エフェクトの適用
						foreach ( ModelMesh mesh in model.Meshes )
						{
								foreach ( BasicEffect effect in mesh.Effects )
								{
										effect.EnableDefaultLighting();

										effect.View = m_camera;
										effect.Projection = m_projection;

										if ( scaleOn == false )
										{
												effect.World =
														transforms[mesh.ParentBone.Index] *
														Matrix.CreateRotationZ( rotate.Z ) *
														Matrix.CreateRotationX( rotate.X ) *
														Matrix.CreateRotationY( rotate.Y ) *
												Matrix.CreateTranslation( position );
										}
										else
										{
												effect.World =
														transforms[mesh.ParentBone.Index] *
														Matrix.CreateScale( scale ) *
														Matrix.CreateRotationZ( rotate.Z ) *
														Matrix.CreateRotationX( rotate.X ) *
														Matrix.CreateRotationY( rotate.Y ) *
												Matrix.CreateTranslation( position );
										}

										// Alpha is written back to 1 when off because the effects
										// belong to the model and would keep the last alpha set by
										// another draw of it.
										if( alphaOn == true )
										{
												effect.Alpha = alpha;
										}
										else
										{
												effect.Alpha = 1.0f;
										}
								}
								mesh.Draw();
						}
				}

				private static void DrawSprite()
				{
						//スプライト処理の開始
						SpriteTool.m_sprite.Begin();
						// Begin and End wrap the whole loop so every sprite task draws in a single
						// batch.
						int count = Global.m_taskManager.m_drawList.Count;
						for ( int i = 0; i < count; i++ )
						{
								CharacterTask task = Global.m_taskManager.m_drawList[i];
								if ( task.m_show == true )
								{
										//アトリビュートChackで２D画像用のフラグching
										if ( ( task.m_taskAttribute & Task.ATTRIBUTE_CHARACTER_SPRITE ) != 0 )
										{
												task.Draw();
										}
								}
						}

						//スプライト処理の終了
						SpriteTool.m_sprite.End();
				}

				/// <summary>
				/// drawRect is given in the 800 by 600 base layout and is scaled to the real window
				/// before drawing; the whole texture is the source.
				/// </summary>
				public static void DrawSprite( Texture2D texture, Rectangle drawRect , Color color )
				{
						//ウィンドウのサイズに合わせて表示位置を変更
						drawRect = SpriteCharacterTask.WindowNormalize( drawRect );

						SpriteTool.m_sprite.Draw( texture, drawRect, new Rectangle( 0, 0, texture.Width, texture.Height ), color );
				}
		}
}
