using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		/// <summary>
		/// Base unit run by TaskManager each frame. Setting m_exist to false makes the next
		/// TaskManager.Execute remove the task.
		/// </summary>
		public class Task
		{
				//タスクID
				public ID m_taskID;

				//タスクアトリビュート
				public static uint ATTRIBUTE_DEFAULT = 0;
				//キャラクタフラグ タスクがキャラタスクならセットする
				public static uint ATTRIBUTE_CHARACTER =0x10000000;
				//以下キャラフラグがセットされている必要あり
				//モデルを使用するフラグ モデルを使用する場合キャラクターベースタスクをしようする
				public static uint ATTRIBUTE_CHARACTER_MODEL = 0x20000000;
				//スプライトを使用するフラグ スプライトを使用する場合はスプライトベースのタスクを使用する
				public static uint ATTRIBUTE_CHARACTER_SPRITE = 0x40000000;

				//タスクアトリビュート
				public uint m_taskAttribute;

				//タスク番号
				public int m_taskNo;

				//存在フラグ
				public bool m_exist = true;

				//実行フラグ
				public bool m_execute = true;

				/// <summary>
				/// タスクID
				/// </summary>
				public enum ID
				{
						/// <summary>
						/// DEFAULT is -1, so PLAYER is 0 and the later IDs count up from there.
						/// </summary>
						DEFAULT = -1,		//未定義
						PLAYER,				//プレイヤー
						PLAYER_SHOT,		//プレイヤーショット
						ENERGY_GAGE,		//エネルギーゲージ
						LOGO,				//ロゴ
				}				

				/// <summary>
				/// デフォルトコンストラクタ 引数を指定しない場合
				/// </summary>
				public Task()
				{
						m_taskID = ID.DEFAULT;			// タスクID
						m_taskAttribute = ATTRIBUTE_DEFAULT;		// タスクアトリビュート
						m_taskNo = 0;				// 同一タスク番号
				}

				/// <summary>
				/// コンストラクタ タスクIDのみ指定
				/// </summary>
				public Task( ID taskID )
				{
						m_taskID = taskID;		// タスクID
						m_taskAttribute = ATTRIBUTE_DEFAULT;		// タスクアトリビュート
						m_taskNo = 0;				// 同一タスク番号
				}

				/// <summary>
				/// コンストラクタ タスクIDとタスクアトリビュートのみ指定
				/// </summary>
				/// <param name="taskID">タスクID</param>
				/// <param name="taskAttribute">タスクアトリビュート</param>
				public Task( ID taskID, uint taskAttribute )
				{
						m_taskID = taskID;		// タスクID			
						// ATTRIBUTE_DEFAULT is 0, so ORing it leaves the given attribute
						// unchanged.
						m_taskAttribute = taskAttribute | ATTRIBUTE_DEFAULT;		// タスクアトリビュート
						m_taskNo = 0;				// 同一タスク番号
				}

				/// <summary>
				/// コンストラクタ 同一タスク番号がある場合に使用
				/// </summary>
				/// <param name="taskID">タスクID</param>
				/// <param name="taskNo">同一タスク番号</param>
				public Task( ID taskID, int taskNo )
				{
						// This overload leaves the attribute at ATTRIBUTE_DEFAULT, so the task
						// carries no character, model or sprite flag.
						m_taskID = taskID;		// タスクID
						m_taskAttribute = ATTRIBUTE_DEFAULT;		// タスクアトリビュート
						m_taskNo = taskNo;			// 同一タスク番号
				}

				/// <summary>
				/// コンストラクタ 同一タスク番号、タスクアトリビュートがある場合に使用
				/// </summary>
				/// <param name="taskID">タスクID</param>
				/// <param name="taskAttribute">タスクアトリビュート</param>
				/// <param name="taskNo">同一タスク番号</param>
				public Task( ID taskID, uint taskAttribute, int taskNo )	
				{
						m_taskID = taskID;		// タスクID
						m_taskAttribute = taskAttribute | ATTRIBUTE_DEFAULT;		// タスクアトリビュート
						m_taskNo = taskNo;			// 同一タスク番号
				}

				/// <summary>
				/// Returns true if any of the given bits is set, not only when all of them are set.
				/// </summary>
				public bool IsAttribute( uint attribute )
				{
						if( ( m_taskAttribute & attribute ) == 0 )
						{
								return false;
						}
						return true;
				}


				/// <summary>
				/// 初期化
				/// </summary>
				public virtual void Initialize()
				{

				}

				/// <summary>
				/// 実行
				/// </summary>
				public virtual void Execute()
				{

				}

				/// <summary>
				/// タスクの破棄
				/// </summary>
				/// <param name="task"></param>
				public virtual void DestroyTask( Task task )
				{

				}

				/// <summary>
				/// デバッグ用の実行
				/// </summary>
				public virtual void DebugExecute()
				{

				}

		}
}
