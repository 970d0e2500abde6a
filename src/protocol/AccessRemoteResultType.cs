/*
 * Operations a remote access result can carry, printing, prompts, screen and cursor control, text
 * formatting, input settings and QUIT, numbered by position from PRINT as 0 to QUIT as 22.
 */
using TK.Common;
using TK.Core;
using TK.Core.Http;
using TK.Protocol.Net;
namespace protocol
{
	public enum AccessRemoteResultType
	{
		PRINT,
		SET_PROMPT,
		PRINT_PROMPT,
		CLEAR_SCREEN,
		MOVE_CURSOR,
		SET_TEXT_COLOR,
		SET_BACKGROUND_COLOR,
		SHOW_CURSOR,
		HIDE_CURSOR,
		SET_UNDERLINE,
		SET_HIGHLIGHT,
		SET_REVERSE,
		SET_FLASH,
		UP_CURSOR,
		DOWN_CURSOR,
		LEFT_CURSOR,
		RIGHT_CURSOR,
		CLEAR_FMT_SETTING,
		SET_INPUT_MODE,
		SET_PWD_MODE,
		SET_MAX_INPUT_LENGTH,
		CLEAR_MAX_INPUT_LENGTH,
		QUIT
	}
}
