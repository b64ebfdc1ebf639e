/*
 * The list of all live tasks, plus m_drawList holding the CharacterTask subset that DrawManager
 * draws. Add picks its overload by the argument's static type, so only tasks added as a
 * CharacterTask or a subclass reach the draw list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		/// <summary>
		/// TaskManagerクラス
		/// </summary>
		public class TaskManager : List<Task>
		{
				public List<CharacterTask> m_drawList = new List<CharacterTask>();

				/// <summary>
				/// 初期化
				/// </summary>
				public void Initialize()
				{

				}

				/// <summary>
				/// キャラクター以外のTask登録
				/// </summary>
				public void Add( Task task )
				{
						task.Initialize();
						//リストに登録
						base.Add( task );
				}

				/// <summary>
				/// CharacterTaskのリスト追加
				/// </summary>
				/// <param name="task"></param>
				public void Add( CharacterTask task )
				{
						task.Initialize();
						//drawListの登録
						m_drawList.Add( task );
						//タスクの登録
						base.Add( task );
				}

				/// <summary>
				/// タスクの実行
				/// </summary>
				public void Execute()
				{
						// Runs back to front so removing the current entry leaves the entries not
						// yet visited in place; tasks whose m_exist is false are dropped from both
						// lists instead of executed.
						for ( int i = Count - 1; i >= 0; i-- )
						{
								Task task = base[i];

								if ( task.m_exist == false )
								{
										if ( ( task.m_taskAttribute & Task.ATTRIBUTE_CHARACTER ) != 0 )
										{
												m_drawList.Remove( ( CharacterTask )task );
										}

										//タスクの消去
										Remove( task );
										task = null;
								}
								else if ( task.m_execute == true )
								{
										//タスクの実行
										task.Execute();
								}
						}
				}
		}
}
