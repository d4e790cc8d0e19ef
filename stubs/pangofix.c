/* Fix for Debian's libgdiplus 6.1, loaded with LD_PRELOAD: a font added to a PrivateFontCollection
 * is listed but cannot be measured ("The requested FontFamily could not be found"), because the
 * collection's Pango font map is not told that its fontconfig set changed. This remembers which
 * map uses which config and tells the map after each font file is added to that config. */
#define _GNU_SOURCE
#include <dlfcn.h>

#define MAPS 64
static void *maps[MAPS], *configs[MAPS];
static int count;

void pango_fc_font_map_set_config(void *map, void *config)
{
    void (*real)(void *, void *) = dlsym(RTLD_NEXT, "pango_fc_font_map_set_config");
    real(map, config);
    if (count < MAPS) {
        maps[count] = map;
        configs[count++] = config;
    }
}

int FcConfigAppFontAddFile(void *config, const unsigned char *file)
{
    int (*real)(void *, const unsigned char *) = dlsym(RTLD_NEXT, "FcConfigAppFontAddFile");
    int added = real(config, file);
    for (int i = 0; i < count; i++)
        if (configs[i] == config)
            ((void (*)(void *))dlsym(RTLD_NEXT, "pango_fc_font_map_config_changed"))(maps[i]);
    return added;
}
