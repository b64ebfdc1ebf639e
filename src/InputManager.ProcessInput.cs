/*
 * Turns keyboard or first-gamepad input into the shared Global.m_controller state on each call to
 * Execute. Keyboard keys map to bits in m_keyStatus: arrows to the left-stick directions, NumPad
 * 8/2/6/4 to the right-stick directions, Q or Enter to START, W to SELECT, and Z and C to the two
 * attack buttons. After bits are set and cleared, the keyboard pass turns the direction bits into
 * -1/1 axis values in m_padLeftStatus and m_padRightStatus. The gamepad pass runs only when the
 * keyboard pass leaves m_keyStatus at zero. It then writes analog stick vectors and the START and
 * attack bits from player one's pad.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SampleGame
{
    public partial class InputManager
    {
        /// <summary>
        /// Order matters: the zero test reads the mask the keyboard pass leaves. The release checks
        /// clear every bit this file sets whose keys are up, so holding no mapped key gives zero
        /// and lets the gamepad be read. Holding any mapped key, such as Z, makes the pad be
        /// ignored for that frame, sticks included.
        /// </summary>
        public void Execute()
        {
            // キーボードからの入力取得
            ProcessInputKeyboard();

            // ゲームパッドからの入力取得
            if (Global.m_controller.m_keyStatus == 0)
                ProcessInputGamePad();   // キーボードからの入力が無かったら Gamepad から入力取得
        }

        // キーボードからの入力取得
        protected void ProcessInputKeyboard()
        {
            // コントローラーリセット
            Global.m_controller.Reset();

            // 入力状態取得
            KeyboardState kstate = Keyboard.GetState();

            ////////////////////
            // 左スティック入力
            ////////////////////
            if (kstate.IsKeyDown(Keys.Up))            // （↑）キーが押されているか
            {
                // The press phase sets a direction bit and clears its opposite, so pressing Up
                // replaces a down set earlier. If the bit is already set, nothing changes. Because
                // Up and Down form an if/else-if pair, holding both takes only the Up branch, so
                // Up wins.
                if ((Global.m_controller.m_keyStatus & Controller.LEFT_UP)==0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.LEFT_UP;
                    Global.m_controller.m_keyStatus &= ~Controller.LEFT_DOWN;
                }
            }
            else if (kstate.IsKeyDown(Keys.Down))    // （↓）キーが押されているか
            {
                if ((Global.m_controller.m_keyStatus & Controller.LEFT_DOWN) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.LEFT_DOWN;
                    Global.m_controller.m_keyStatus &= ~Controller.LEFT_UP;
                }
            }

            // Right is tested before Left in an if/else-if, so with both arrow keys held the
            // result is LEFT_RIGHT.
            if (kstate.IsKeyDown(Keys.Right))        // （→）キーが押されているか
            {
                if ((Global.m_controller.m_keyStatus & Controller.LEFT_RIGHT) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.LEFT_RIGHT;
                    Global.m_controller.m_keyStatus &= ~Controller.LEFT_LEFT;
                }
            }
            else if (kstate.IsKeyDown(Keys.Left))    // （←）キーが押されているか
            {
                if ((Global.m_controller.m_keyStatus & Controller.LEFT_LEFT) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.LEFT_LEFT;
                    Global.m_controller.m_keyStatus &= ~Controller.LEFT_RIGHT;
                }
            }


            ////////////////////
            // 右スティック入力
            ////////////////////
            if (kstate.IsKeyDown(Keys.NumPad8))    // (Num8)キーが押されているか
            {
                // Unlike the arrows, the four numpad checks are separate ifs, so when both keys of
                // a pair are held the later check decides. Trace with 8 and 2 held and both bits
                // clear: 8 sets RIGHT_UP and clears RIGHT_DOWN. Then 2 finds RIGHT_DOWN clear,
                // sets it and clears RIGHT_UP, leaving down. In the same way NumPad4 ends up over
                // NumPad6.
                if ((Global.m_controller.m_keyStatus & Controller.RIGHT_UP) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.RIGHT_UP;
                    Global.m_controller.m_keyStatus &= ~Controller.RIGHT_DOWN;
                }
            }

            if (kstate.IsKeyDown(Keys.NumPad2))    // (Num2)キーが押されているか
            {
                if ((Global.m_controller.m_keyStatus & Controller.RIGHT_DOWN) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.RIGHT_DOWN;
                    Global.m_controller.m_keyStatus &= ~Controller.RIGHT_UP;
                }
            }

            if (kstate.IsKeyDown(Keys.NumPad6))   // (Num6)キーが押されているか
            {
                if ((Global.m_controller.m_keyStatus & Controller.RIGHT_RIGHT) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.RIGHT_RIGHT;
                    Global.m_controller.m_keyStatus &= ~Controller.RIGHT_LEFT;
                }
            }

            if (kstate.IsKeyDown(Keys.NumPad4))    // (Num4)キーが押されているか
            {
                if ((Global.m_controller.m_keyStatus & Controller.RIGHT_LEFT) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.RIGHT_LEFT;
                    Global.m_controller.m_keyStatus &= ~Controller.RIGHT_RIGHT;
                }
            }

            //////////////////////////
            // スタート・セレクトボタン
            //////////////////////////
            if (kstate.IsKeyDown(Keys.Q) || kstate.IsKeyDown(Keys.Enter))    // Qキー が押されているか
            {
                // START is set if either Q or Enter is down. The matching release check clears it
                // only when both are up, so holding either key keeps START on.
                if ((Global.m_controller.m_keyStatus & Controller.START) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.START;
                }
            }
            
            if (kstate.IsKeyDown(Keys.W))    // Wキー が押されているか
            {
                if ((Global.m_controller.m_keyStatus & Controller.SELECT) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.SELECT;
                }
            }

            //////////////////
            // 攻撃ボタン(Z,C)
            //////////////////
            if (kstate.IsKeyDown(Keys.Z))    // Zキー が押されているか
            {
                // The attack buttons have no opposite bit, so only the button's own bit is set.
                if ((Global.m_controller.m_keyStatus & Controller.BUTTON_ATTACK1) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.BUTTON_ATTACK1;
                }
            }
            
            if (kstate.IsKeyDown(Keys.C))    // Cキー が押されているか
            {
                if ((Global.m_controller.m_keyStatus & Controller.BUTTON_ATTACK2) == 0)  // 前の状態と比較。前の状態と同じ場合は処理しない
                {
                    Global.m_controller.m_keyStatus |= Controller.BUTTON_ATTACK2;
                }
            }


            ////////////////////////////////////////////
            // キーが離された時の処理（コントローラー）
            ////////////////////////////////////////////

            ////////////////////
            // 左スティック入力
            ////////////////////
            if (kstate.IsKeyUp(Keys.Up))            // （↑）キーが離されているか
            {
                // The release phase runs after the press phase on the same keyboard snapshot. Any
                // key that is up therefore ends the pass with its bit cleared, whatever the press
                // phase did, and bits survive only for keys held now. This is also what clears the
                // START and attack bits the gamepad pass set on the previous frame.
                Global.m_controller.m_keyStatus &= ~Controller.LEFT_UP;
            }

            if (kstate.IsKeyUp(Keys.Down))    // （↓）キーが離されているか
            {
                Global.m_controller.m_keyStatus &= ~Controller.LEFT_DOWN;
            }

            if (kstate.IsKeyUp(Keys.Right))   // （→）キーが離されているか
            {
                Global.m_controller.m_keyStatus &= ~Controller.LEFT_RIGHT;
            }

            if (kstate.IsKeyUp(Keys.Left))     // （←）キーが離されているか
            {
                Global.m_controller.m_keyStatus &= ~Controller.LEFT_LEFT;
            }
            

            ////////////////////
            // 右スティック入力
            ////////////////////
            if (kstate.IsKeyUp(Keys.NumPad8))    // (Num8)キーが離されているか
            {
                Global.m_controller.m_keyStatus &= ~Controller.RIGHT_UP;
            }

            if (kstate.IsKeyUp(Keys.NumPad2))    // (Num2)キーが離されているか
            {
                Global.m_controller.m_keyStatus &= ~Controller.RIGHT_DOWN;
            }

            if (kstate.IsKeyUp(Keys.NumPad6))   // (Num6)キーが離されているか
            {
                Global.m_controller.m_keyStatus &= ~Controller.RIGHT_RIGHT;
            }

            if (kstate.IsKeyUp(Keys.NumPad4))   // (Num4)キーが離されているか
            {
                Global.m_controller.m_keyStatus &= ~Controller.RIGHT_LEFT;
            }
            

            //////////////////////////
            // スタート・セレクトボタン
            //////////////////////////
            if (kstate.IsKeyUp(Keys.Q) && kstate.IsKeyUp(Keys.Enter))    // Qキー が押されていないか
            {
                // Both keys must be up, the inverse of the OR in the press check, so START stays
                // on while either key is held.
                Global.m_controller.m_keyStatus &= ~Controller.START;
            }
            
            if (kstate.IsKeyUp(Keys.W))    // Wキー が押されていないか
            {
                Global.m_controller.m_keyStatus &= ~Controller.SELECT;
            }

            //////////////////
            // 攻撃ボタン(Z,C)
            //////////////////
            
            if (kstate.IsKeyUp(Keys.Z))    // Zキー が離されているか
            {
                Global.m_controller.m_keyStatus &= ~Controller.BUTTON_ATTACK1;
            }
            
            if (kstate.IsKeyUp(Keys.C))    // Cキー が離されているか
            {
                Global.m_controller.m_keyStatus &= ~Controller.BUTTON_ATTACK2;
            }


            //////////////////////////////////////////////////
            // 上下左右がONの場合、値を変換させる
            //////////////////////////////////////////////////
            
            ////////////////////
            // Lスティック入力
            ////////////////////
            if ((Global.m_controller.m_keyStatus & Controller.LEFT_DIRECT_ON) != 0)  // 入力があるかどうか
            {
                // Up maps to Y = 1 and down to Y = -1, the same sign the gamepad thumbstick uses,
                // so callers can read either source alike. With Up and Right held the vector
                // becomes (1, 1), not a unit-length vector. An axis whose bits are clear is not
                // written here, so it keeps whatever value it held before this block.
                if ((Global.m_controller.m_keyStatus & Controller.LEFT_UP) != 0)    // "上"入力？
                    Global.m_controller.m_padLeftStatus.Y = 1;

                if ((Global.m_controller.m_keyStatus & Controller.LEFT_DOWN) != 0)        // "下"入力？
                    Global.m_controller.m_padLeftStatus.Y = -1;

                if ((Global.m_controller.m_keyStatus & Controller.LEFT_LEFT) != 0)          // "左"入力？
                    Global.m_controller.m_padLeftStatus.X = -1;

                if ((Global.m_controller.m_keyStatus & Controller.LEFT_RIGHT) != 0)        // "右"入力？
                    Global.m_controller.m_padLeftStatus.X = 1;
            }

            ////////////////////
            // Rスティック入力
            ////////////////////
            if ((Global.m_controller.m_keyStatus & Controller.RIGHT_DIRECT_ON) != 0)  // 入力があるかどうか
            {
                // The right stick uses the same mapping for the numpad bits into m_padRightStatus;
                // for example, 8 and 6 held gives (1, 1).
                if ((Global.m_controller.m_keyStatus & Controller.RIGHT_UP) != 0)    // "上"入力？
                    Global.m_controller.m_padRightStatus.Y = 1;

                if ((Global.m_controller.m_keyStatus & Controller.RIGHT_DOWN) != 0)        // "下"入力？
                    Global.m_controller.m_padRightStatus.Y = -1;

                if ((Global.m_controller.m_keyStatus & Controller.RIGHT_LEFT) != 0)          // "左"入力？
                    Global.m_controller.m_padRightStatus.X = -1;

                if ((Global.m_controller.m_keyStatus & Controller.RIGHT_RIGHT) != 0)        // "右"入力？
                    Global.m_controller.m_padRightStatus.X = 1;
            }
        }

        /// <summary>
        /// Stick vectors are copied from the pad as analog values, replacing whatever the keyboard
        /// pass wrote, while buttons go through the same bit mask. When reached from Execute,
        /// m_keyStatus is zero on entry, so each "bit not yet set" test passes whenever the button
        /// is pressed.
        /// </summary>
        protected void ProcessInputGamePad()
        {
            // Only PlayerIndex.One is polled; any other connected pad has no effect.
            GamePadState gpState = GamePad.GetState(PlayerIndex.One);
            
            // パッド左スティック
            Global.m_controller.m_padLeftStatus = gpState.ThumbSticks.Left;
            
            // パッド右スティック
            Global.m_controller.m_padRightStatus = gpState.ThumbSticks.Right;

            // Startボタン
            if (gpState.Buttons.Start == ButtonState.Pressed && (Global.m_controller.m_keyStatus & Controller.START) == 0)  // Startボタンが押されているか
            {
                // Pressed sets the bit and Released clears it, so after this method START simply
                // mirrors the Start button.
                Global.m_controller.m_keyStatus |= Controller.START;
            }
            if (gpState.Buttons.Start == ButtonState.Released)  // Startボタンが離しているか
            {
                Global.m_controller.m_keyStatus &= ~Controller.START;
            }

            // X,B ボタン
            if (gpState.Buttons.X == ButtonState.Pressed && (Global.m_controller.m_keyStatus & Controller.BUTTON_ATTACK1) == 0)  // X ボタン
            {
                // X drives BUTTON_ATTACK1, the same bit as the Z key, so game code cannot tell the
                // two sources apart.
                Global.m_controller.m_keyStatus |= Controller.BUTTON_ATTACK1;
            }
            if (gpState.Buttons.X == ButtonState.Released)  // X ボタン
            {
                Global.m_controller.m_keyStatus &= ~Controller.BUTTON_ATTACK1;
            }

            // B drives BUTTON_ATTACK2, matching the C key. SELECT and the stick direction bits are
            // never set from the pad.
            if (gpState.Buttons.B == ButtonState.Pressed && (Global.m_controller.m_keyStatus & Controller.BUTTON_ATTACK2) == 0)  // B ボタン
            {
                Global.m_controller.m_keyStatus |= Controller.BUTTON_ATTACK2;
            }
            if (gpState.Buttons.B == ButtonState.Released)  // B ボタン
            {
                Global.m_controller.m_keyStatus &= ~Controller.BUTTON_ATTACK2;
            }
        }
    }
}
