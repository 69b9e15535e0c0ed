/*
 * Stand-in for FNTHEX32.DLL (text to printer graphic): only GETFONTHEX, which Printers.Zebra.Printer
 * calls. It renders the text (UTF-8, as Mono hands strings over; "\r\n" starts a new line) with
 * FreeType in the font that fontconfig picks for the requested family, falling back to the serif
 * CJK face (a Song/Ming face) for Chinese, each line height pixels high, and writes the graphic
 * download "~DG<name>.GRF,<total bytes>,<bytes per row>,<hex>" into out: one bit per pixel, dark = 1,
 * each row padded to whole bytes, two upper-case hex digits a byte. Returns the number of characters
 * written, or -1 when the graphic would not fit the caller's buffer. width 0 keeps the font's
 * proportions; orient 0 (unrotated) is the only orientation.
 * Build: cc -shared -fPIC -O2 -o libFNTHEX32.so fnthex32.c $(pkg-config --cflags --libs freetype2 fontconfig)
 */
#include <fontconfig/fontconfig.h>
#include <ft2build.h>
#include FT_FREETYPE_H
#include FT_TRUETYPE_TABLES_H
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Decodes one UTF-8 character at *s and moves past it. */
static unsigned int next_char(const unsigned char **s)
{
    const unsigned char *p = *s;
    unsigned int c = *p++;
    int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
    if (more)
        c &= 0x3F >> more;
    while (more-- && (*p & 0xC0) == 0x80)
        c = (c << 6) | (*p++ & 0x3F);
    *s = p;
    return c;
}

/* Opens the face that fontconfig matches for the family, with the serif Chinese face as fallback. */
static FT_Face open_face(FT_Library lib, const char *family, int bold, int italic)
{
    FcPattern *pat = FcPatternCreate(), *match;
    FcResult result;
    FcChar8 *file;
    int index = 0;
    FT_Face face = NULL;
    if (family && *family)
        FcPatternAddString(pat, FC_FAMILY, (const FcChar8 *)family);
    FcPatternAddString(pat, FC_FAMILY, (const FcChar8 *)"serif");
    FcPatternAddString(pat, FC_LANG, (const FcChar8 *)"zh-cn");
    FcPatternAddInteger(pat, FC_WEIGHT, bold ? FC_WEIGHT_BOLD : FC_WEIGHT_REGULAR);
    FcPatternAddInteger(pat, FC_SLANT, italic ? FC_SLANT_ITALIC : FC_SLANT_ROMAN);
    FcConfigSubstitute(NULL, pat, FcMatchPattern);
    FcDefaultSubstitute(pat);
    match = FcFontMatch(NULL, pat, &result);
    if (match && FcPatternGetString(match, FC_FILE, 0, &file) == FcResultMatch)
    {
        FcPatternGetInteger(match, FC_INDEX, 0, &index);
        if (FT_New_Face(lib, (const char *)file, index, &face))
            face = NULL;
    }
    if (match)
        FcPatternDestroy(match);
    FcPatternDestroy(pat);
    return face;
}

int GETFONTHEX(const char *text, const char *fontname, const char *name, int orient, int height,
               int width, int bold, int italic, char *out)
{
    FT_Library lib;
    FT_Face face;
    FT_Int ascent;
    TT_OS2 *os2;
    const unsigned char *s;
    unsigned char *bits;
    int lines = 1, w = 0, x = 0, rowbytes, total, len, line, i, j;
    if (!text || height <= 0 || FT_Init_FreeType(&lib))
        return 0;
    if (!(face = open_face(lib, fontname, bold, italic)) || FT_Set_Pixel_Sizes(face, width, height))
    {
        FT_Done_FreeType(lib);
        return 0;
    }
    /* The baseline sits where the font's em box puts it within a line height pixels high. */
    os2 = FT_Get_Sfnt_Table(face, FT_SFNT_OS2);
    ascent = os2 && os2->sTypoAscender - os2->sTypoDescender > 0
        ? height * os2->sTypoAscender / (os2->sTypoAscender - os2->sTypoDescender)
        : height * face->ascender / (face->ascender - face->descender);

    /* First pass: the number of lines and the widest line, in pixels. */
    for (s = (const unsigned char *)text; *s;)
    {
        unsigned int c = next_char(&s);
        if (c == '\r' || c == '\n')
        {
            if (c == '\r' && *s == '\n')
                s++;
            lines++;
            x = 0;
        }
        else if (!FT_Load_Char(face, c, FT_LOAD_TARGET_MONO))
            x += (int)((face->glyph->advance.x + 63) >> 6);
        if (x > w)
            w = x;
    }
    if (w == 0)
        w = 1;
    rowbytes = (w + 7) / 8;
    total = rowbytes * height * lines;
    bits = calloc(total, 1);

    /* Second pass: each glyph drawn as a 1-bit bitmap at its pen position. */
    for (s = (const unsigned char *)text, line = 0, x = 0; *s;)
    {
        unsigned int c = next_char(&s);
        FT_Bitmap *bm = &face->glyph->bitmap;
        if (c == '\r' || c == '\n')
        {
            if (c == '\r' && *s == '\n')
                s++;
            line++;
            x = 0;
            continue;
        }
        if (FT_Load_Char(face, c, FT_LOAD_RENDER | FT_LOAD_TARGET_MONO))
            continue;
        for (i = 0; i < (int)bm->rows; i++)
            for (j = 0; j < (int)bm->width; j++)
            {
                int px = x + face->glyph->bitmap_left + j;
                int py = ascent - face->glyph->bitmap_top + i;
                int on = bm->pixel_mode == FT_PIXEL_MODE_MONO
                    ? bm->buffer[i * bm->pitch + j / 8] & (0x80 >> (j % 8))
                    : bm->buffer[i * bm->pitch + j] >= 128;
                if (on && px >= 0 && px < w && py >= 0 && py < height)
                    bits[(line * height + py) * rowbytes + px / 8] |= 0x80 >> (px % 8);
            }
        x += (int)((face->glyph->advance.x + 63) >> 6);
    }

    /* Printer.TextToHex hands a buffer of 6144 characters: a graphic that does not fit is refused. */
    if (18 + strlen(name ? name : "") + 2 * (size_t)total > 6144)
        len = -1;
    else
        len = sprintf(out, "~DG%s%s,%05d,%03d,", name ? name : "", name && strchr(name, '.') ? "" : ".GRF",
                  total, rowbytes);
    for (i = 0; len > 0 && i < total; i++)
        len += sprintf(out + len, "%02X", bits[i]);
    free(bits);
    FT_Done_Face(face);
    FT_Done_FreeType(lib);
    return len;
}
