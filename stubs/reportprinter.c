/*
 * ReportPrinter.dll の代替 (stubs/)
 *
 * 本物は .xcp の介護印刷情報を描画して印刷プレビューを表示する帳票エンジンで、
 * ここでは手に入らない。これは描画をしない置き換えで、NKPG01.Printing が呼ぶ
 * ReportPrintXcp だけを持つ。Mono の DllImport("ReportPrinter.dll") が
 * プログラムと同じフォルダから読めるよう、libReportPrinter.so としてビルドする。
 *
 * Windows の呼び出し元が書く '\' 区切りのパスを受け取り、そのファイルを開く。
 * 読めれば、モード (1 = プレビュー)、ファイル、サイズ (バイト)、プリンタ名
 * (空なら CUPS の既定のプリンタ) を標準出力に 1 行書き、エラーコード 0 を返す。
 * 読めなければ、0 以外のコードと理由 (1024 文字以内) を返す。
 */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <cups/cups.h>

#define MESSAGE_SIZE 1024

int ReportPrintXcp(const char *xcp_file, int print_mode, const char *print_name, int *err_code, char *err_msg)
{
    char *path = strdup(xcp_file != NULL ? xcp_file : "");
    FILE *file;
    long size;

    for (char *p = path; *p != '\0'; p++) {
        if (*p == '\\') *p = '/';
    }
    file = fopen(path, "rb");
    if (file == NULL || fseek(file, 0, SEEK_END) != 0 || (size = ftell(file)) < 0) {
        *err_code = (errno != 0) ? errno : -1;
        snprintf(err_msg, MESSAGE_SIZE, "%s: %s", path, strerror(*err_code));
        if (file != NULL) fclose(file);
        free(path);
        return *err_code;
    }
    fclose(file);
    printf("ReportPrintXcp: mode=%d%s file=%s size=%ld printer=%s\n", print_mode,
           (print_mode == 1) ? " (preview)" : "", path, size,
           (print_name != NULL && print_name[0] != '\0') ? print_name : cupsGetDefault());
    fflush(stdout);
    *err_code = 0;
    err_msg[0] = '\0';
    free(path);
    return 0;
}
