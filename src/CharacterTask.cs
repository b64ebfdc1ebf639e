/*
 * Base class for drawable tasks: each constructor ORs ATTRIBUTE_CHARACTER into the attribute it
 * passes to Task, keeping any caller bits such as the model or sprite flag. DrawManager calls the
 * empty virtual Draw only while m_show is true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		public class CharacterTask : Task
		{
				//描画フラグ
				public bool m_show = true;

				//コンストラクタ コンストラクタは基本的にすべてのクラスを作っているが、２D描画と３Dモデル用にTaskを作るならばそちらのメソッドを使う
				public CharacterTask() :base ( Task.ID.DEFAULT, ATTRIBUTE_CHARACTER, 0 )	
				{
						
				}
				public CharacterTask( ID taskID ) : base( taskID, ATTRIBUTE_CHARACTER, 0 )
				{
						
				}
				public CharacterTask( ID taskID, uint taskAttribute ) : base( taskID, taskAttribute | ATTRIBUTE_CHARACTER, 0 )
				{
						
				}
				public CharacterTask( ID taskID, int taskNo ) : base( taskID, ATTRIBUTE_CHARACTER, taskNo )
				{
						
				}
				public CharacterTask( ID taskID, uint taskAttribute, int taskNo ) : base( taskID, taskAttribute | ATTRIBUTE_CHARACTER, taskNo )
				{
						
				}

				public virtual void Draw()
				{

				}
		}
}
