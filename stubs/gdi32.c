/* Stand-in for Windows GDI's AddFontMemResourceEx (gdi32.dll), which HelperFunctions.loadFont
 * calls after adding the font to its PrivateFontCollection. Linux has no GDI: the font is drawn
 * through libgdiplus alone, so this only answers as GDI does, with a non-null handle and the
 * number of fonts added. Mono reaches it through the dllmap in stubs/bin/mono.config. */
#include <stdint.h>

void *AddFontMemResourceEx(void *font, uint32_t size, void *reserved, uint32_t *count)
{
    *count = 1;
    return font;
}
