/*
 * Stand-in for MGWSERVICIOS.dll, the accounting system's SDK that 003 (Conecta/Native/
 * NativeMethods.cs) imports. Not the accounting system: a plain stand-in, written from 003's
 * callers, that lets their code run. It holds in memory, for the life of the process and for the
 * company opened last, the products, customers/suppliers, documents and movements the callers
 * write; the next folio per concept and series; the stock of a product in a warehouse (the sum of
 * the units of its movements up to a date); and it writes a small PDF or XML file for a document
 * into the folder of the company opened (where 001 reads it back). fError gives the text of its own codes. Strings arrive as UTF-8 char* (Ansi under
 * Mono). The record layouts follow the structs of NativeMethods.cs (Pack=4), with each field named
 * by what 003 puts into it.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

/* Nombre del inicio de sesion con resultado; el Makefile lo toma de NativeMethods.cs. */
#ifndef SESION_SDK
#define SESION_SDK fInicioSesionSDKSistema
#endif

enum {
    OK = 0,
    E_SIN_EMPRESA = 1,
    E_EMPRESA_NO_EXISTE,
    E_SIN_EDICION,
    E_DOCUMENTO_DUPLICADO,
    E_DOCUMENTO_NO_EXISTE,
    E_MOVIMIENTO_NO_EXISTE,
    E_FIN_REGISTROS,
    E_CAMPO_NO_EXISTE,
    E_ARCHIVO,
    E_SIN_CONCEPTO,
    E_FOLIO,
    E_SIN_CONTRASENA,
    E_TIPO_ENTREGA,
    E_SIN_PRODUCTO,
    E_SIN_ALMACEN,
    E_SIN_REGISTRO_ACTUAL
};

static const char *textos[] = {
    "",
    "No hay una empresa abierta.",
    "No existe la empresa en la ruta indicada.",
    "No hay un registro en edicion.",
    "Ya existe un documento con ese concepto, serie y folio.",
    "No existe el documento.",
    "No existe el movimiento.",
    "No hay mas registros.",
    "El registro no tiene ese campo.",
    "No se pudo escribir el archivo de entrega.",
    "Falta el codigo del concepto.",
    "El folio debe ser mayor que cero.",
    "Falta la contrasena del certificado de sello digital.",
    "Tipo de entrega no valido (0 PDF, 1 XML).",
    "Falta el codigo del producto.",
    "Falta el codigo del almacen.",
    "No hay un registro actual."
};

#pragma pack(push, 4)
/* NativeMethods.DocumentRecord */
typedef struct {
    double folio;          /* Amount */
    int numMoneda;         /* DocumentType */
    double tipoCambio;     /* Subtotal */
    double impuesto;       /* TaxAmount */
    double descuentoDoc1;  /* DiscountAmount */
    double descuentoDoc2;  /* Freight */
    int numero;            /* Number */
    char concepto[31];     /* Reference */
    char serie[12];        /* Code */
    char fecha[24];        /* Concept */
    char cteProv[31];      /* Customer */
    char agente[31];       /* Agent */
    char moneda[21];       /* Currency */
    int afecta;            /* Status */
    double gasto1;         /* ExchangeRate */
    double gasto2;         /* Rate2 */
    double gasto3;         /* Rate3 */
} RegDocumento;

/* NativeMethods.MovementRecord */
typedef struct {
    int consecutivo;        /* Line */
    double unidades;        /* Quantity */
    double precio;          /* UnitCost */
    double costo;           /* UnitPrice */
    char producto[31];      /* Reference */
    char almacen[31];       /* Concept */
    char referencia[21];    /* SerialNumber */
    char lote[31];          /* Batch */
    char textoExtra1[51];   /* sTextoExtra1 */
    char textoExtra2[51];   /* Comment2 */
    char textoExtra3[51];   /* Comment3 */
    char clasificacion[31]; /* sCodClasificacion */
} RegMovimiento;
#pragma pack(pop)

_Static_assert(sizeof(RegDocumento) == 228, "DocumentRecord");
_Static_assert(sizeof(RegMovimiento) == 328, "MovementRecord");

/* Campos con nombre de un registro: el SDK los fija y los lee por su nombre. */
typedef struct { char *nombre; char *valor; } Campo;
typedef struct { Campo *c; int n; } Campos;

static void campos_pon(Campos *cs, const char *nombre, const char *valor)
{
    for (int i = 0; i < cs->n; i++)
        if (strcasecmp(cs->c[i].nombre, nombre) == 0) {
            free(cs->c[i].valor);
            cs->c[i].valor = strdup(valor);
            return;
        }
    cs->c = realloc(cs->c, (cs->n + 1) * sizeof(Campo));
    cs->c[cs->n].nombre = strdup(nombre);
    cs->c[cs->n].valor = strdup(valor);
    cs->n++;
}

static const char *campos_lee(const Campos *cs, const char *nombre)
{
    for (int i = 0; i < cs->n; i++)
        if (strcasecmp(cs->c[i].nombre, nombre) == 0) return cs->c[i].valor;
    return NULL;
}

static void campos_copia(Campos *destino, const Campos *origen)
{
    for (int i = 0; i < origen->n; i++) campos_pon(destino, origen->c[i].nombre, origen->c[i].valor);
}

static void campos_libera(Campos *cs)
{
    for (int i = 0; i < cs->n; i++) { free(cs->c[i].nombre); free(cs->c[i].valor); }
    free(cs->c);
    cs->c = NULL;
    cs->n = 0;
}

/* Catalogo (productos, clientes/proveedores): registros, el actual y el que se edita. */
typedef struct {
    Campos *reg;
    int n;
    int actual;     /* -1 sin registro actual */
    int modo;       /* 0 nada, 1 alta, 2 edicion */
    Campos edicion;
} Catalogo;

typedef struct {
    int id;
    int vivo;
    int emitido;
    RegDocumento d;
    Campos campos;
} Documento;

typedef struct {
    int id;
    int idDocumento;
    RegMovimiento m;
    Campos campos;
} Movimiento;

static int empresaAbierta;
static char rutaEmpresa[4096];
static char usuarioSdk[256];
static Catalogo productos = { NULL, 0, -1, 0, { NULL, 0 } };
static Catalogo cteProv = { NULL, 0, -1, 0, { NULL, 0 } };
static Documento *documentos;
static int ndoc, docActual = -1, docEdicion;
static Movimiento *movimientos;
static int nmov, movActual = -1, movEdicion;

static void copia_texto(char *destino, size_t tam, const char *origen)
{
    size_t l = strnlen(origen, tam - 1);
    memcpy(destino, origen, l);
    destino[l] = '\0';
}

static void catalogo_limpia(Catalogo *c)
{
    for (int i = 0; i < c->n; i++) campos_libera(&c->reg[i]);
    free(c->reg);
    c->reg = NULL;
    c->n = 0;
    c->actual = -1;
    c->modo = 0;
    campos_libera(&c->edicion);
}

static void limpia_empresa(void)
{
    catalogo_limpia(&productos);
    catalogo_limpia(&cteProv);
    for (int i = 0; i < ndoc; i++) campos_libera(&documentos[i].campos);
    for (int i = 0; i < nmov; i++) campos_libera(&movimientos[i].campos);
    free(documentos);
    free(movimientos);
    documentos = NULL;
    movimientos = NULL;
    ndoc = nmov = 0;
    docActual = movActual = -1;
    docEdicion = movEdicion = 0;
}

/* ---- Sesion y empresa ---- */

void fInicioSesionSDK(const char *usuario, const char *clave)
{
    (void)clave;
    copia_texto(usuarioSdk, sizeof usuarioSdk, usuario ? usuario : "");
}

int SESION_SDK(const char *usuario, const char *clave)
{
    fInicioSesionSDK(usuario, clave);
    return OK;
}

int fSetNombrePAQ(const char *nombre)
{
    (void)nombre;
    return OK;
}

int fAbreEmpresa(const char *ruta)
{
    char r[4096];
    struct stat st;
    copia_texto(r, sizeof r, ruta ? ruta : "");
    for (char *p = r; *p; p++)
        if (*p == '\\') *p = '/';
    if (r[0] == '\0' || stat(r, &st) != 0 || !S_ISDIR(st.st_mode)) return E_EMPRESA_NO_EXISTE;
    /* Otra empresa: lo que se tenia en memoria era de la anterior. */
    if (strcmp(r, rutaEmpresa) != 0) limpia_empresa();
    copia_texto(rutaEmpresa, sizeof rutaEmpresa, r);
    empresaAbierta = 1;
    return OK;
}

void fCierraEmpresa(void)
{
    empresaAbierta = 0;
}

void fTerminaSDK(void)
{
    empresaAbierta = 0;
}

void fError(int codigo, char *mensaje, int tam)
{
    if (!mensaje || tam <= 0) return;
    if (codigo >= 0 && codigo < (int)(sizeof textos / sizeof textos[0]))
        snprintf(mensaje, tam, "%s", textos[codigo]);
    else
        snprintf(mensaje, tam, "Codigo de error desconocido: %d.", codigo);
}

/* ---- Catalogos: productos y clientes/proveedores ---- */

static int catalogo_inserta(Catalogo *c)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    campos_libera(&c->edicion);
    c->modo = 1;
    return OK;
}

static int catalogo_edita(Catalogo *c)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (c->actual < 0) return E_SIN_REGISTRO_ACTUAL;
    campos_libera(&c->edicion);
    campos_copia(&c->edicion, &c->reg[c->actual]);
    c->modo = 2;
    return OK;
}

static int catalogo_pon(Catalogo *c, const char *nombre, const char *valor)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (c->modo == 0) return E_SIN_EDICION;
    campos_pon(&c->edicion, nombre ? nombre : "", valor ? valor : "");
    return OK;
}

static int catalogo_guarda(Catalogo *c)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (c->modo == 0) return E_SIN_EDICION;
    if (c->modo == 1) {
        c->reg = realloc(c->reg, (c->n + 1) * sizeof(Campos));
        c->reg[c->n].c = NULL;
        c->reg[c->n].n = 0;
        c->actual = c->n++;
    } else {
        campos_libera(&c->reg[c->actual]);
    }
    campos_copia(&c->reg[c->actual], &c->edicion);
    campos_libera(&c->edicion);
    c->modo = 0;
    return OK;
}

int fInsertaProducto(void) { return catalogo_inserta(&productos); }
int fSetDatoProducto(const char *campo, const char *valor) { return catalogo_pon(&productos, campo, valor); }
int fGuardaProducto(void) { return catalogo_guarda(&productos); }

int fInsertaCteProv(void) { return catalogo_inserta(&cteProv); }
int fEditaCteProv(void) { return catalogo_edita(&cteProv); }
int fSetDatoCteProv(const char *campo, const char *valor) { return catalogo_pon(&cteProv, campo, valor); }
int fGuardaCteProv(void) { return catalogo_guarda(&cteProv); }

int fPosPrimerProducto(void)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (productos.n == 0) return E_FIN_REGISTROS;
    productos.actual = 0;
    return OK;
}

int fPosSiguienteProducto(void)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (productos.actual + 1 >= productos.n) return E_FIN_REGISTROS;
    productos.actual++;
    return OK;
}

int fLeeDatoProducto(const char *campo, char *valor, int tam)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (productos.actual < 0) return E_SIN_REGISTRO_ACTUAL;
    const char *v = campos_lee(&productos.reg[productos.actual], campo ? campo : "");
    if (!v) return E_CAMPO_NO_EXISTE;
    if (valor && tam > 0) snprintf(valor, tam, "%s", v);
    return OK;
}

/* Fecha "mm/dd/aaaa" como aaaammdd; 0 si no se entiende. */
static long fecha_num(const char *fecha)
{
    int m, d, a;
    if (!fecha || sscanf(fecha, "%d/%d/%d", &m, &d, &a) != 3) return 0;
    return a * 10000L + m * 100L + d;
}

int fRegresaExistencia(const char *producto, const char *almacen, const char *anio,
                       const char *mes, const char *dia, double *existencia)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (!producto || !*producto) return E_SIN_PRODUCTO;
    if (!almacen || !*almacen) return E_SIN_ALMACEN;
    long hasta = 0;
    if (anio && mes && dia && atoi(anio) > 0 && atoi(mes) > 0 && atoi(dia) > 0)
        hasta = atoi(anio) * 10000L + atoi(mes) * 100L + atoi(dia);
    double suma = 0;
    for (int i = 0; i < nmov; i++) {
        Movimiento *mv = &movimientos[i];
        if (strcmp(mv->m.producto, producto) != 0 || strcmp(mv->m.almacen, almacen) != 0) continue;
        for (int j = 0; j < ndoc; j++) {
            if (documentos[j].id != mv->idDocumento || !documentos[j].vivo) continue;
            long f = fecha_num(documentos[j].d.fecha);
            if (hasta == 0 || f == 0 || f <= hasta) suma += mv->m.unidades;
        }
    }
    if (existencia) *existencia = suma;
    return OK;
}

/* ---- Documentos y movimientos ---- */

static int busca_documento(const char *concepto, const char *serie, double folio)
{
    for (int i = 0; i < ndoc; i++)
        if (documentos[i].vivo && strcmp(documentos[i].d.concepto, concepto ? concepto : "") == 0 &&
            strcmp(documentos[i].d.serie, serie ? serie : "") == 0 && documentos[i].d.folio == folio)
            return i;
    return -1;
}

int fSiguienteFolio(const char *concepto, const char *serie, double *folio)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (!concepto || !*concepto) return E_SIN_CONCEPTO;
    double mayor = 0;
    for (int i = 0; i < ndoc; i++)
        if (documentos[i].vivo && strcmp(documentos[i].d.concepto, concepto) == 0 &&
            strcmp(documentos[i].d.serie, serie ? serie : "") == 0 && documentos[i].d.folio > mayor)
            mayor = documentos[i].d.folio;
    if (folio) *folio = mayor + 1;
    return OK;
}

int fAltaDocumento(int *id, RegDocumento *doc)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (!doc->concepto[0]) return E_SIN_CONCEPTO;
    if (doc->folio <= 0) return E_FOLIO;
    if (busca_documento(doc->concepto, doc->serie, doc->folio) >= 0) return E_DOCUMENTO_DUPLICADO;
    documentos = realloc(documentos, (ndoc + 1) * sizeof(Documento));
    Documento *nuevo = &documentos[ndoc];
    memset(nuevo, 0, sizeof *nuevo);
    nuevo->id = ndoc + 1;
    nuevo->vivo = 1;
    nuevo->d = *doc;
    docActual = ndoc++;
    docEdicion = 0;
    if (id) *id = nuevo->id;
    return OK;
}

int fEditarDocumento(void)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (docActual < 0 || !documentos[docActual].vivo) return E_DOCUMENTO_NO_EXISTE;
    docEdicion = 1;
    return OK;
}

int fSetDatoDocumento(const char *campo, const char *valor)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (!docEdicion) return E_SIN_EDICION;
    campos_pon(&documentos[docActual].campos, campo ? campo : "", valor ? valor : "");
    return OK;
}

int fGuardaDocumento(void)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (!docEdicion) return E_SIN_EDICION;
    docEdicion = 0;
    return OK;
}

int fBorraDocumento(void)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (docActual < 0 || !documentos[docActual].vivo) return E_DOCUMENTO_NO_EXISTE;
    documentos[docActual].vivo = 0;
    docEdicion = 0;
    docActual = -1;
    return OK;
}

int fAltaMovimiento(int idDocumento, int *id, RegMovimiento *mov)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    int hay = 0;
    for (int i = 0; i < ndoc; i++)
        if (documentos[i].id == idDocumento && documentos[i].vivo) hay = 1;
    if (!hay) return E_DOCUMENTO_NO_EXISTE;
    if (!mov->producto[0]) return E_SIN_PRODUCTO;
    if (!mov->almacen[0]) return E_SIN_ALMACEN;
    movimientos = realloc(movimientos, (nmov + 1) * sizeof(Movimiento));
    Movimiento *nuevo = &movimientos[nmov];
    memset(nuevo, 0, sizeof *nuevo);
    nuevo->id = nmov + 1;
    nuevo->idDocumento = idDocumento;
    nuevo->m = *mov;
    movActual = nmov++;
    movEdicion = 0;
    if (id) *id = nuevo->id;
    return OK;
}

int fBuscarIdMovimiento(long long id)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    for (int i = 0; i < nmov; i++)
        if (movimientos[i].id == id) {
            movActual = i;
            movEdicion = 0;
            return OK;
        }
    return E_MOVIMIENTO_NO_EXISTE;
}

int fEditarMovimiento(void)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (movActual < 0) return E_MOVIMIENTO_NO_EXISTE;
    movEdicion = 1;
    return OK;
}

int fSetDatoMovimiento(const char *campo, const char *valor)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (!movEdicion) return E_SIN_EDICION;
    campos_pon(&movimientos[movActual].campos, campo ? campo : "", valor ? valor : "");
    return OK;
}

int fGuardaMovimiento(void)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (!movEdicion) return E_SIN_EDICION;
    movEdicion = 0;
    return OK;
}

int fEmitirDocumento(const char *concepto, const char *serie, double folio, const char *contrasena,
                     const char *extra)
{
    (void)extra;
    if (!empresaAbierta) return E_SIN_EMPRESA;
    int i = busca_documento(concepto, serie, folio);
    if (i < 0) return E_DOCUMENTO_NO_EXISTE;
    if (!contrasena || !*contrasena) return E_SIN_CONTRASENA;
    documentos[i].emitido = 1;
    return OK;
}

/* ---- Entrega en disco ---- */

static void xml_texto(FILE *f, const char *s)
{
    for (; *s; s++) {
        switch (*s) {
        case '&': fputs("&amp;", f); break;
        case '<': fputs("&lt;", f); break;
        case '>': fputs("&gt;", f); break;
        case '"': fputs("&quot;", f); break;
        default: fputc(*s, f);
        }
    }
}

static void xml_atributo(FILE *f, const char *nombre, const char *valor)
{
    fprintf(f, " %s=\"", nombre);
    xml_texto(f, valor ? valor : "");
    fputc('"', f);
}

/* Lineas de texto que describen el documento, para el PDF. */
static int lineas_documento(char lineas[][160], int max, const char *concepto, const char *serie,
                            const char *folio, const char *formato, int i)
{
    int n = 0;
    snprintf(lineas[n++], 160, "Documento %s%s - concepto %s", serie, folio, concepto);
    if (formato && *formato) snprintf(lineas[n++], 160, "Formato: %s", formato);
    if (i < 0) return n;
    Documento *d = &documentos[i];
    snprintf(lineas[n++], 160, "Fecha: %s  Cliente/proveedor: %s  Agente: %s", d->d.fecha,
             d->d.cteProv, d->d.agente);
    snprintf(lineas[n++], 160, "Moneda: %d  Tipo de cambio: %.4f  Timbrado: %s", d->d.numMoneda,
             d->d.tipoCambio, d->emitido ? "si" : "no");
    for (int k = 0; k < d->campos.n && n < max; k++)
        snprintf(lineas[n++], 160, "%s: %s", d->campos.c[k].nombre, d->campos.c[k].valor);
    for (int k = 0; k < nmov && n < max; k++) {
        RegMovimiento *m = &movimientos[k].m;
        if (movimientos[k].idDocumento != d->id) continue;
        snprintf(lineas[n++], 160, "%d  %s  almacen %s  unidades %.2f  precio %.2f", m->consecutivo,
                 m->producto, m->almacen, m->unidades, m->precio);
    }
    return n;
}

static int escribe_pdf(const char *ruta, char lineas[][160], int n)
{
    char contenido[65536];
    int lc = snprintf(contenido, sizeof contenido, "BT /F1 11 Tf 50 800 Td 14 TL\n");
    for (int i = 0; i < n && lc < (int)sizeof contenido - 400; i++) {
        lc += snprintf(contenido + lc, sizeof contenido - lc, "(");
        for (const char *p = lineas[i]; *p && lc < (int)sizeof contenido - 300; p++) {
            if (*p == '(' || *p == ')' || *p == '\\') contenido[lc++] = '\\';
            contenido[lc++] = *p;
        }
        lc += snprintf(contenido + lc, sizeof contenido - lc, ") Tj T*\n");
    }
    lc += snprintf(contenido + lc, sizeof contenido - lc, "ET\n");

    FILE *f = fopen(ruta, "wb");
    if (!f) return 0;
    long pos[6];
    fputs("%PDF-1.4\n", f);
    pos[1] = ftell(f);
    fputs("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n", f);
    pos[2] = ftell(f);
    fputs("2 0 obj << /Type /Pages /Kids [3 0 R] /Count 1 >> endobj\n", f);
    pos[3] = ftell(f);
    fputs("3 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 612 842] "
          "/Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >> endobj\n", f);
    pos[4] = ftell(f);
    fprintf(f, "4 0 obj << /Length %d >> stream\n%sendstream endobj\n", lc, contenido);
    pos[5] = ftell(f);
    fputs("5 0 obj << /Type /Font /Subtype /Type1 /BaseFont /Helvetica >> endobj\n", f);
    long xref = ftell(f);
    fputs("xref\n0 6\n0000000000 65535 f \n", f);
    for (int i = 1; i <= 5; i++) fprintf(f, "%010ld 00000 n \n", pos[i]);
    fprintf(f, "trailer << /Size 6 /Root 1 0 R >>\nstartxref\n%ld\n%%%%EOF\n", xref);
    return fclose(f) == 0;
}

static int escribe_xml(const char *ruta, const char *concepto, const char *serie, const char *folio,
                       const char *formato, int i)
{
    FILE *f = fopen(ruta, "wb");
    if (!f) return 0;
    fputs("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<Documento", f);
    xml_atributo(f, "concepto", concepto);
    xml_atributo(f, "serie", serie);
    xml_atributo(f, "folio", folio);
    xml_atributo(f, "formato", formato);
    if (i >= 0) {
        Documento *d = &documentos[i];
        char num[64];
        xml_atributo(f, "fecha", d->d.fecha);
        xml_atributo(f, "cteProv", d->d.cteProv);
        xml_atributo(f, "agente", d->d.agente);
        snprintf(num, sizeof num, "%d", d->d.numMoneda);
        xml_atributo(f, "moneda", num);
        snprintf(num, sizeof num, "%.4f", d->d.tipoCambio);
        xml_atributo(f, "tipoCambio", num);
        xml_atributo(f, "timbrado", d->emitido ? "si" : "no");
        fputs(">\n", f);
        for (int k = 0; k < d->campos.n; k++) {
            fputs("  <Campo", f);
            xml_atributo(f, "nombre", d->campos.c[k].nombre);
            xml_atributo(f, "valor", d->campos.c[k].valor);
            fputs("/>\n", f);
        }
        for (int k = 0; k < nmov; k++) {
            RegMovimiento *m = &movimientos[k].m;
            if (movimientos[k].idDocumento != d->id) continue;
            fputs("  <Movimiento", f);
            snprintf(num, sizeof num, "%d", m->consecutivo);
            xml_atributo(f, "consecutivo", num);
            xml_atributo(f, "producto", m->producto);
            xml_atributo(f, "almacen", m->almacen);
            snprintf(num, sizeof num, "%.2f", m->unidades);
            xml_atributo(f, "unidades", num);
            snprintf(num, sizeof num, "%.2f", m->precio);
            xml_atributo(f, "precio", num);
            xml_atributo(f, "referencia", m->referencia);
            fputs("/>\n", f);
        }
        fputs("</Documento>\n", f);
    } else {
        fputs("/>\n", f);
    }
    return fclose(f) == 0;
}

/*
 * Escribe <serie><folio>.pdf (tipo 0) o .xml (tipo 1) en la carpeta de la empresa abierta. Un documento que este
 * proceso tiene en memoria sale con sus datos y movimientos; uno que no tiene (los de la base de
 * la empresa) sale solo con el concepto, la serie y el folio pedidos.
 */
int fEntregEnDiscoXML(const char *concepto, const char *serie, double folio, int tipo,
                      const char *formato)
{
    if (!empresaAbierta) return E_SIN_EMPRESA;
    if (!concepto || !*concepto) return E_SIN_CONCEPTO;
    if (tipo != 0 && tipo != 1) return E_TIPO_ENTREGA;
    if (!serie) serie = "";
    if (!formato) formato = "";
    char numero[64], ruta[4096];
    snprintf(numero, sizeof numero, "%.0f", folio);
    snprintf(ruta, sizeof ruta, "%s/%s%s.%s", rutaEmpresa, serie, numero, tipo == 0 ? "pdf" : "xml");
    int i = busca_documento(concepto, serie, folio);
    int ok;
    if (tipo == 0) {
        char lineas[64][160];
        int n = lineas_documento(lineas, 64, concepto, serie, numero, formato, i);
        ok = escribe_pdf(ruta, lineas, n);
    } else {
        ok = escribe_xml(ruta, concepto, serie, numero, formato, i);
    }
    return ok ? OK : E_ARCHIVO;
}
