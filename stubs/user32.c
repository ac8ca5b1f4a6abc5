/* Stand-in for Windows' user32, not Windows itself: the two calls that src/WinAPI.cs makes. Its
   desktop holds one window, the game's: FindWindow returns it, and SetWindowText gives it a title
   and prints that title. Strings come in UTF-16, as the Unicode calls take them. */
#include <stdint.h>
#include <stdio.h>

static void *const game_window = (void *)1;

void *FindWindow(const uint16_t *class_name, const uint16_t *window_name)
{
	return game_window;
}

int SetWindowText(void *window, const uint16_t *text)
{
	if (window != game_window) return 0;
	printf("window title: ");
	for (; *text; text++) {
		uint32_t c = *text;
		if (c >= 0xD800 && c < 0xDC00 && text[1] >= 0xDC00 && text[1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (*++text - 0xDC00);
		if (c < 0x80) putchar(c);
		else if (c < 0x800) printf("%c%c", 0xC0 | c >> 6, 0x80 | (c & 0x3F));
		else if (c < 0x10000) printf("%c%c%c", 0xE0 | c >> 12, 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
		else printf("%c%c%c%c", 0xF0 | c >> 18, 0x80 | (c >> 12 & 0x3F), 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
	}
	putchar('\n');
	fflush(stdout);
	return 1;
}
