/*
 * Wraps the keyboard for the game: Update keeps the current and previous keyboard snapshots, and
 * each property answers one game action from them. Menu actions and the G and B keys fire only on
 * the frame a key goes down, while the Move actions stay true for as long as the key is held.
 * Escape serves both MenuCancel and PauseGame. Update must run once per frame before the
 * properties are read.
 */
using Microsoft.Xna.Framework.Input;

namespace Juego_AutGame
{
	public class InputSystem
	{
		// Expose some game actions so that the game entities do not read directly from
		// inputs
        public bool G
        {
            get { return IsNewPressedKey(Keys.G); }
        }

        public bool B
        {
            get { return IsNewPressedKey(Keys.B); }
        }

        public bool MenuUp
		{
			get { return IsNewPressedKey(Keys.Up); }
		}

		public bool MenuDown
		{
			get { return IsNewPressedKey(Keys.Down); }
		}

		public bool MenuRight
		{
			get { return IsNewPressedKey(Keys.Right); }
		}
		
		public bool MenuLeft
		{
			get { return IsNewPressedKey(Keys.Left); }
		}

		public bool MenuSelect
		{
			get { return IsNewPressedKey(Keys.Enter); }
		}

		public bool MenuCancel
		{
			get { return IsNewPressedKey(Keys.Escape); }
		}

		public bool PauseGame
		{
			get { return IsNewPressedKey(Keys.Escape); }
		}

		public bool MoveUp
		{
			get { return IsPressedKey(Keys.Up); }
		}

		public bool MoveDown
		{
			get { return IsPressedKey(Keys.Down); }
		}

		public bool MoveLeft
		{
			get { return IsPressedKey(Keys.Left); }
		}

		public bool MoveRight
		{
			get { return IsPressedKey(Keys.Right); }
		}

		/// <summary>
		/// Before the first Update both snapshots hold the default KeyboardState.
		/// </summary>
		KeyboardState currentKeyboardState;
		KeyboardState previousKeyboardState;

		public void Update()
		{
			previousKeyboardState = currentKeyboardState;
			currentKeyboardState = Keyboard.GetState();
		}

		bool IsNewPressedKey(Keys key)
		{
			// True only on the frame of the transition: a key held across two Updates gives false
			// the second time.
			return (previousKeyboardState.IsKeyUp(key) &&
					currentKeyboardState.IsKeyDown(key));
		}

		bool IsPressedKey(Keys key)
		{
			return currentKeyboardState.IsKeyDown(key);
		}
    }
}
