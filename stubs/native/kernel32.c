/*
 * Stand-in for the Windows kernel32 entry points the programs import under Mono on Linux:
 * GetPrivateProfileString / WritePrivateProfileString (INI files read and written as Windows
 * does), SetCurrentDirectory and SetProcessWorkingSetSize. Strings arrive as UTF-8 char*
 * (DllImport without CharSet, i.e. Ansi, under Mono). Results are returned as long so that both
 * the int and the long declarations in the callers read them whole.
 */
#include <ctype.h>
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

/*
 * Copia la ruta cambiando '\' por '/' y, si el archivo no existe con ese nombre, toma el de su
 * carpeta que coincide sin distinguir mayusculas, como la veria Windows.
 */
static char *ruta_unix(const char *ruta)
{
    char *r = strdup(ruta ? ruta : "");
    for (char *p = r; *p; p++)
        if (*p == '\\') *p = '/';
    if (access(r, F_OK) == 0) return r;
    char *barra = strrchr(r, '/');
    const char *nombre = barra ? barra + 1 : r;
    char carpeta[4096];
    snprintf(carpeta, sizeof carpeta, "%.*s", barra ? (int)(barra - r) + 1 : 1, barra ? r : ".");
    DIR *d = opendir(carpeta);
    if (!d) return r;
    struct dirent *e;
    while ((e = readdir(d)) != NULL)
        if (strcasecmp(e->d_name, nombre) == 0) {
            size_t tam = strlen(r) + strlen(e->d_name) + 1;
            char *otra = malloc(tam);
            snprintf(otra, tam, "%.*s%s", barra ? (int)(barra - r) + 1 : 0, r, e->d_name);
            free(r);
            r = otra;
            break;
        }
    closedir(d);
    return r;
}

static int en_blanco(const char *s)
{
    while (*s && isspace((unsigned char)*s)) s++;
    return *s == '\0';
}

static char *recorta(char *s)
{
    while (*s && isspace((unsigned char)*s)) s++;
    char *f = s + strlen(s);
    while (f > s && isspace((unsigned char)f[-1])) *--f = '\0';
    return s;
}

typedef struct { char **linea; int n, cap; int crlf; } Ini;

static void ini_agrega(Ini *ini, int pos, const char *texto)
{
    if (ini->n == ini->cap) {
        ini->cap = ini->cap ? ini->cap * 2 : 32;
        ini->linea = realloc(ini->linea, ini->cap * sizeof(char *));
    }
    memmove(ini->linea + pos + 1, ini->linea + pos, (ini->n - pos) * sizeof(char *));
    ini->linea[pos] = strdup(texto);
    ini->n++;
}

static void ini_quita(Ini *ini, int pos)
{
    free(ini->linea[pos]);
    memmove(ini->linea + pos, ini->linea + pos + 1, (ini->n - pos - 1) * sizeof(char *));
    ini->n--;
}

static void ini_lee(Ini *ini, const char *archivo)
{
    memset(ini, 0, sizeof *ini);
    ini->crlf = 1;
    FILE *f = fopen(archivo, "rb");
    if (!f) return;
    char *buf = NULL; size_t cap = 0; ssize_t len;
    int vistas = 0, conCr = 0;
    while ((len = getline(&buf, &cap, f)) >= 0) {
        if (len > 0 && buf[len - 1] == '\n') { buf[--len] = '\0'; vistas++; }
        if (len > 0 && buf[len - 1] == '\r') { buf[--len] = '\0'; conCr++; }
        ini_agrega(ini, ini->n, buf);
    }
    if (vistas > 0 && conCr == 0) ini->crlf = 0;
    free(buf);
    fclose(f);
}

static int ini_escribe(Ini *ini, const char *archivo)
{
    FILE *f = fopen(archivo, "wb");
    if (!f) return 0;
    for (int i = 0; i < ini->n; i++)
        fprintf(f, "%s%s", ini->linea[i], ini->crlf ? "\r\n" : "\n");
    return fclose(f) == 0;
}

static void ini_libera(Ini *ini)
{
    for (int i = 0; i < ini->n; i++) free(ini->linea[i]);
    free(ini->linea);
}

/* Nombre de seccion de la linea (en nombre), o 0 si la linea no abre una seccion. */
static int es_seccion(const char *linea, char *nombre, size_t tam)
{
    char *c = strdup(linea), *s = recorta(c);
    int si = 0;
    if (*s == '[') {
        char *f = strchr(s, ']');
        if (f) {
            *f = '\0';
            snprintf(nombre, tam, "%s", recorta(s + 1));
            si = 1;
        }
    }
    free(c);
    return si;
}

/* Clave y valor de una linea "clave=valor"; 0 si la linea no los tiene. */
static int es_clave(const char *linea, char *clave, size_t tc, char *valor, size_t tv)
{
    char *c = strdup(linea), *s = recorta(c);
    char *igual = strchr(s, '=');
    int si = 0;
    if (*s != ';' && *s != '[' && igual) {
        *igual = '\0';
        snprintf(clave, tc, "%s", recorta(s));
        if (valor) snprintf(valor, tv, "%s", recorta(igual + 1));
        si = 1;
    }
    free(c);
    return si;
}

/* Indice de la linea de la seccion, o -1. */
static int busca_seccion(Ini *ini, const char *seccion)
{
    char nombre[1024];
    for (int i = 0; i < ini->n; i++)
        if (es_seccion(ini->linea[i], nombre, sizeof nombre) && strcasecmp(nombre, seccion) == 0)
            return i;
    return -1;
}

/* Fin (exclusivo) de la seccion que empieza en la linea ini. */
static int fin_seccion(Ini *ini, int inicio)
{
    char nombre[1024];
    int i = inicio + 1;
    while (i < ini->n && !es_seccion(ini->linea[i], nombre, sizeof nombre)) i++;
    return i;
}

static int busca_clave(Ini *ini, int sec, const char *clave, char *valor, size_t tv)
{
    char k[1024];
    int fin = fin_seccion(ini, sec);
    for (int i = sec + 1; i < fin; i++)
        if (es_clave(ini->linea[i], k, sizeof k, valor, tv) && strcasecmp(k, clave) == 0)
            return i;
    return -1;
}

/* Copia una lista de nombres terminados en '\0' con un '\0' final, como Windows. */
static long copia_lista(char *destino, long tam, char **nombres, int n)
{
    if (tam <= 0) return 0;
    if (tam < 2) { destino[0] = '\0'; return 0; }
    long pos = 0;
    for (int i = 0; i < n; i++) {
        long largo = (long)strlen(nombres[i]);
        if (pos + largo + 1 > tam - 1) {
            long cabe = tam - 2 - pos;
            if (cabe > 0) { memcpy(destino + pos, nombres[i], cabe); pos += cabe; }
            destino[pos] = '\0';
            destino[tam - 1] = '\0';
            return tam - 2;
        }
        memcpy(destino + pos, nombres[i], largo + 1);
        pos += largo + 1;
    }
    destino[pos] = '\0';
    return pos;
}

long GetPrivateProfileString(const char *seccion, const char *clave, const char *predeterminado,
                             char *destino, int tam, const char *archivo)
{
    if (!destino || tam <= 0) return 0;
    char *ruta = ruta_unix(archivo);
    Ini ini;
    ini_lee(&ini, ruta);
    free(ruta);

    long r;
    char nombre[1024], valor[65536];
    if (!seccion) {
        char **lista = malloc((ini.n + 1) * sizeof(char *));
        int n = 0;
        for (int i = 0; i < ini.n; i++)
            if (es_seccion(ini.linea[i], nombre, sizeof nombre)) lista[n++] = strdup(nombre);
        r = copia_lista(destino, tam, lista, n);
        for (int i = 0; i < n; i++) free(lista[i]);
        free(lista);
    } else if (!clave) {
        char **lista = malloc((ini.n + 1) * sizeof(char *));
        int n = 0, sec = busca_seccion(&ini, seccion);
        if (sec >= 0) {
            int fin = fin_seccion(&ini, sec);
            for (int i = sec + 1; i < fin; i++)
                if (es_clave(ini.linea[i], nombre, sizeof nombre, NULL, 0)) lista[n++] = strdup(nombre);
        }
        r = copia_lista(destino, tam, lista, n);
        for (int i = 0; i < n; i++) free(lista[i]);
        free(lista);
    } else {
        int sec = busca_seccion(&ini, seccion);
        const char *texto;
        char def[65536];
        if (sec >= 0 && busca_clave(&ini, sec, clave, valor, sizeof valor) >= 0) {
            /* Un valor entre comillas iguales se entrega sin ellas. */
            size_t l = strlen(valor);
            if (l >= 2 && (valor[0] == '"' || valor[0] == '\'') && valor[l - 1] == valor[0]) {
                valor[l - 1] = '\0';
                memmove(valor, valor + 1, l - 1);
            }
            texto = valor;
        } else {
            snprintf(def, sizeof def, "%s", predeterminado ? predeterminado : "");
            size_t l = strlen(def);
            while (l > 0 && def[l - 1] == ' ') def[--l] = '\0';
            texto = def;
        }
        long largo = (long)strlen(texto);
        if (largo > tam - 1) largo = tam - 1;
        memcpy(destino, texto, largo);
        destino[largo] = '\0';
        r = largo;
    }
    ini_libera(&ini);
    return r;
}

long WritePrivateProfileString(const char *seccion, const char *clave, const char *valor,
                               const char *archivo)
{
    if (!seccion || !archivo) return 0;
    char *ruta = ruta_unix(archivo);
    Ini ini;
    ini_lee(&ini, ruta);

    int sec = busca_seccion(&ini, seccion);
    if (!clave) {
        /* Sin clave se borra la seccion entera. */
        if (sec >= 0) {
            int fin = fin_seccion(&ini, sec);
            for (int i = fin - 1; i >= sec; i--) ini_quita(&ini, i);
        }
    } else if (!valor) {
        /* Sin valor se borra la clave. */
        int i = sec >= 0 ? busca_clave(&ini, sec, clave, NULL, 0) : -1;
        if (i >= 0) ini_quita(&ini, i);
    } else {
        size_t tam = strlen(clave) + strlen(valor) + 2;
        char *linea = malloc(tam);
        snprintf(linea, tam, "%s=%s", clave, valor);
        if (sec < 0) {
            size_t ts = strlen(seccion) + 3;
            char *cab = malloc(ts);
            snprintf(cab, ts, "[%s]", seccion);
            ini_agrega(&ini, ini.n, cab);
            ini_agrega(&ini, ini.n, linea);
            free(cab);
        } else {
            int i = busca_clave(&ini, sec, clave, NULL, 0);
            if (i >= 0) {
                free(ini.linea[i]);
                ini.linea[i] = strdup(linea);
            } else {
                /* Tras la ultima linea con texto de la seccion. */
                int pos = fin_seccion(&ini, sec);
                while (pos > sec + 1 && en_blanco(ini.linea[pos - 1])) pos--;
                ini_agrega(&ini, pos, linea);
            }
        }
        free(linea);
    }
    int ok = ini_escribe(&ini, ruta);
    ini_libera(&ini);
    free(ruta);
    return ok ? 1 : 0;
}

long SetCurrentDirectory(const char *ruta)
{
    char *r = ruta_unix(ruta);
    int ok = chdir(r) == 0;
    free(r);
    return ok ? 1 : 0;
}

long SetProcessWorkingSetSize(void *proceso, long minimo, long maximo)
{
    (void)proceso; (void)minimo; (void)maximo;
    return 1;
}
