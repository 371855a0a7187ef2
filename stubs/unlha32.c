/*
 * UNLHA32 の代替ライブラリ (stubs/)
 *
 * Windows 専用の LZH 解凍 DLL「UNLHA32」はここでは手に入らないため、
 * NKPG01.Archiv_UnLzh が呼ぶ Unlha だけを、Debian の liblhasa で実装する。
 * Mono の DllImport("UNLHA32") がプログラムと同じフォルダから読めるよう、
 * libUNLHA32.so としてビルドする。
 *
 * 受け付けるコマンド: e [-スイッチ...] "アーカイブ" "出力先フォルダ\" パターン...
 *   e       : 格納パスを使わずに、出力先フォルダへ展開する
 *   -スイッチ: 受け取って無視する
 *   パターン: 大文字小文字を区別せずに照合する (*.xcp など)
 * 戻り値: 0 = 成功、1 = コマンド不正、2 = アーカイブを開けない・読めない、3 = 展開失敗
 */
#define _GNU_SOURCE
#include <fnmatch.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <lhasa.h>

#define MAX_ARGS 32

/* コマンドラインを空白で区切る (引用符の中の空白は区切らない)。'\' は '/' に置き換える */
static int split_args(char *line, char **args)
{
    int count = 0;
    char *p = line;

    while (*p != '\0' && count < MAX_ARGS) {
        while (*p == ' ') p++;
        if (*p == '\0') break;
        int quoted = (*p == '"');
        if (quoted) p++;
        args[count++] = p;
        char *out = p;
        while (*p != '\0' && (quoted ? *p != '"' : *p != ' ')) {
            *out++ = (*p == '\\') ? '/' : *p;
            p++;
        }
        if (*p != '\0') p++;
        *out = '\0';
    }
    return count;
}

static int matches(const char *name, char **patterns, int count)
{
    for (int i = 0; i < count; i++) {
        if (fnmatch(patterns[i], name, FNM_CASEFOLD) == 0) return 1;
    }
    return 0;
}

/* 実行結果を出力先に書き (dwSize 以内)、コードを返す */
static int result(char *output, int size, int code, const char *format, ...)
{
    va_list ap;

    va_start(ap, format);
    if (output != NULL && size > 0) vsnprintf(output, (size_t)size, format, ap);
    va_end(ap);
    return code;
}

int Unlha(void *hwnd, const char *cmdline, char *output, int size)
{
    char *line = strdup(cmdline != NULL ? cmdline : "");
    char *args[MAX_ARGS];
    char *names[MAX_ARGS];
    int argc = split_args(line, args);
    int namec = 0;

    (void)hwnd;
    for (int i = 1; i < argc; i++) {
        if (args[i][0] != '-') names[namec++] = args[i];
    }
    if (argc == 0 || strcmp(args[0], "e") != 0 || namec < 2) {
        free(line);
        return result(output, size, 1, "invalid command: %s", cmdline != NULL ? cmdline : "");
    }

    LHAInputStream *stream = lha_input_stream_from(names[0]);
    if (stream == NULL) {
        int code = result(output, size, 2, "cannot open archive: %s", names[0]);
        free(line);
        return code;
    }
    LHAReader *reader = lha_reader_new(stream);
    LHAFileHeader *header = lha_reader_next_file(reader);
    int code = 0;
    int extracted = 0;
    char path[4096];

    if (header == NULL) code = result(output, size, 2, "not an LZH archive: %s", names[0]);
    for (; header != NULL && code == 0; header = lha_reader_next_file(reader)) {
        if (header->filename == NULL || strcmp(header->compress_method, LHA_COMPRESS_TYPE_DIR) == 0
            || (namec > 2 && !matches(header->filename, names + 2, namec - 2))) {
            continue;
        }
        snprintf(path, sizeof(path), "%s/%s", names[1], header->filename);
        if (!lha_reader_extract(reader, path, NULL, NULL)) {
            code = result(output, size, 3, "cannot extract: %s", header->filename);
        } else {
            extracted++;
        }
    }
    if (code == 0) result(output, size, 0, "%d file(s) extracted", extracted);
    lha_reader_free(reader);
    lha_input_stream_free(stream);
    free(line);
    return code;
}
