/*
 * Stand-in for IHIS2.dll, the ZZZS card reader and On-Line driver (a Windows device driver that is not
 * available here). It exports the entry points that Rallaro.IHISAdapter's NativeMethods declare (UTF-16
 * strings, cdecl) and follows their two-call size protocol: a call whose size is too small works out the
 * reply from the request in the buffer, keeps it and reports the size; the next call copies it.
 *
 * The inserted cards come from the XML file that IHIS2_CARDS names:
 *   <Kartice>
 *     <ProfesionalnaKartica><ZZZSStevilka>..</ZZZSStevilka><PriimekInIme>..</PriimekInIme></ProfesionalnaKartica>
 *     <KarticaZZ><ZZZSStevilka>..</ZZZSStevilka><Priimek>..</Priimek><Ime>..</Ime></KarticaZZ>
 *   </Kartice>
 * Settings are read from IHIS2config.xml in the working folder. Errors are Napaka replies (Sifra, Opis,
 * NasvetZaOdpravo) with a return value <= 0.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

typedef uint16_t wchar;

enum { LOGIN, LOGOUT, GETDATA, SETDATA, GETKZZ, SIGN, LIST, VERIFY, CALLS };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char *pending[CALLS];
static int pendingResult[CALLS];
static int sessions[64];
static int nextHandle = 1;

static char *to_utf8(const wchar *s)
{
    size_t n = 0, i = 0;
    while (s && s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | (c >> 18); *p++ = 0x80 | ((c >> 12) & 0x3F); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return out;
}

/* Writes the UTF-8 text s as UTF-16 into out (when out is not NULL) and returns its length in UTF-16 units. */
static int to_utf16(const char *s, wchar *out)
{
    const unsigned char *p = (const unsigned char *)s;
    int n = 0;
    while (*p) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = ((c & 7) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (c >= 0xE0) { c = ((c & 0xF) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0) { c = ((c & 0x1F) << 6) | (p[0] & 0x3F); p += 1; }
        if (c >= 0x10000) {
            if (out) { out[n] = 0xD800 + ((c - 0x10000) >> 10); out[n + 1] = 0xDC00 + ((c - 0x10000) & 0x3FF); }
            n += 2;
        } else {
            if (out) out[n] = (wchar)c;
            n++;
        }
    }
    return n;
}

static char *format(const char *fmt, ...)
{
    va_list a, b;
    va_start(a, fmt);
    va_copy(b, a);
    int n = vsnprintf(NULL, 0, fmt, a);
    char *out = malloc(n + 1);
    vsnprintf(out, n + 1, fmt, b);
    va_end(a);
    va_end(b);
    return out;
}

static char *read_file(const char *path)
{
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = malloc(n + 1);
    text[fread(text, 1, n, f)] = 0;
    fclose(f);
    return text;
}

/* The text of the first <tag> element inside xml, or NULL. */
static char *element(const char *xml, const char *tag)
{
    if (!xml) return NULL;
    char *open = format("<%s>", tag), *close = format("</%s>", tag), *text = NULL;
    const char *start = strstr(xml, open), *end;
    if (start && (end = strstr(start += strlen(open), close))) text = strndup(start, end - start);
    free(open);
    free(close);
    return text;
}

static char *error(const char *code, const char *message, const char *tip)
{
    return format("<ONL><IzhodniPodatki><Napaka><Sifra>%s</Sifra><Opis>%s</Opis><NasvetZaOdpravo>%s</NasvetZaOdpravo>"
                  "</Napaka></IzhodniPodatki></ONL>", code, message, tip);
}

/* The named card from the card file, or NULL with *reply set to the error. */
static char *card(const char *name, char **reply)
{
    char *cards = read_file(getenv("IHIS2_CARDS")), *found = element(cards, name);
    free(cards);
    if (!found) *reply = error("IHIS-101", "Kartica ni vstavljena v čitalnik.", "Vstavite kartico v čitalnik in poskusite znova.");
    return found;
}

static int valid(int handle)
{
    for (int i = 0; i < 64; i++)
        if (handle > 0 && sessions[i] == handle) return 1;
    return 0;
}

static char *body(const char *request)
{
    if (strncmp(request, "<?xml", 5) == 0 && strstr(request, "?>")) return (char *)strstr(request, "?>") + 2;
    return (char *)request;
}

static int work(int call, int handle, const char *request, const char *tag, const char *certificate, char **reply)
{
    char *pk, *zz, *config;
    switch (call) {
    case LOGIN:
        if (!(pk = card("ProfesionalnaKartica", reply))) return -1;
        for (int i = 0; i < 64; i++)
            if (!sessions[i]) { sessions[i] = handle = nextHandle++; break; }
        {
            char *number = element(pk, "ZZZSStevilka"), *name = element(pk, "PriimekInIme");
            *reply = format("<ONL><IzhodniPodatki><VsebinskiPodatki><Telo><Prijava><Podatki><PK stevilkaIzvoda=\"1\">"
                            "<ZZZSStevilkaUporabnika>%s</ZZZSStevilkaUporabnika><PriimekInImeUporabnika>%s</PriimekInImeUporabnika>"
                            "</PK></Podatki></Prijava></Telo></VsebinskiPodatki></IzhodniPodatki></ONL>", number, name);
            free(number);
            free(name);
        }
        free(pk);
        return handle;
    case LOGOUT:
        for (int i = 0; i < 64; i++)
            if (handle > 0 && sessions[i] == handle) sessions[i] = 0;
        *reply = strdup("<ONL><IzhodniPodatki><Odjava>OK</Odjava></IzhodniPodatki></ONL>");
        return 1;
    case GETDATA:
    case SETDATA:
        if (!valid(handle)) {
            *reply = error("IHIS-201", "Uporabnik ni prijavljen v ZZZS On-Line.", "Prijavite se s profesionalno kartico.");
            return -1;
        }
        *reply = format("<ONL><IzhodniPodatki><%s>%s</%s></IzhodniPodatki></ONL>",
                        call == GETDATA ? "GetData" : "SetData", body(request), call == GETDATA ? "GetData" : "SetData");
        return 1;
    case GETKZZ:
        if (!(zz = card("KarticaZZ", reply))) return -1;
        {
            char *number = element(zz, "ZZZSStevilka"), *surname = element(zz, "Priimek"), *name = element(zz, "Ime");
            *reply = format("<ONL><IzhodniPodatki><VsebinskiPodatki><Telo><OsnovniIdentifikacijskiPodatki><Podatki>"
                            "<ZZZSStevilkaOsebe>%s</ZZZSStevilkaOsebe><Priimek>%s</Priimek><Ime>%s</Ime>"
                            "</Podatki></OsnovniIdentifikacijskiPodatki></Telo></VsebinskiPodatki></IzhodniPodatki></ONL>",
                            number, surname, name);
            free(number);
            free(surname);
            free(name);
        }
        free(zz);
        return 1;
    case SIGN: {
        char *close = format("</%s>", tag);
        const char *at = strstr(request, close);
        free(close);
        if (!at) {
            *reply = error("IHIS-301", "Element za podpis ne obstaja.", "Preverite ime elementa za podpis.");
            return -1;
        }
        uint32_t digest = 2166136261u;
        for (const char *p = request; p < at; p++) digest = (digest ^ (unsigned char)*p) * 16777619u;
        *reply = format("%.*s<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><KeyName>%s</KeyName>"
                        "<DigestValue>%08x</DigestValue></Signature>%s", (int)(at - request), request, certificate, digest, at);
        return 1;
    }
    case LIST:
        if (!(pk = card("ProfesionalnaKartica", reply))) return -1;
        {
            char *name = element(pk, "PriimekInIme");
            *reply = format("%s\r\n", name);
            free(name);
        }
        free(pk);
        return 1;
    case VERIFY: {
        int type = handle;
        if (type < 0 || type > 4) {
            *reply = error("IHIS-401", "Neznana vrsta preverjanja.", "Uporabite vrsto od 0 do 4.");
            return -1;
        }
        if (!(config = read_file("IHIS2config.xml"))) {
            *reply = error("IHIS-402", "Datoteka IHIS2config.xml ne obstaja.", "Namestite nastavitve gonilnika.");
            return -1;
        }
        char *test = element(config, "testSystem"), *pin = element(config, "PinManagerMode"), *text = strdup("");
        free(config);
        if (type == 0 || type == 2 || type == 4) {
            if (!(pk = card("ProfesionalnaKartica", reply))) { free(test); free(pin); free(text); return -1; }
            free(pk);
            char *more = format("%sLokalno: OK (kartica vstavljena, PinManagerMode=%s)\r\n", text, pin ? pin : "");
            free(text);
            text = more;
        }
        if (type == 1 || type == 2) {
            char *more = format("%sPovezava: OK (%s sistem)\r\n", text, test && strcmp(test, "true") == 0 ? "testni" : "produkcijski");
            free(text);
            text = more;
        }
        if (type == 3 || type == 4) {
            char *more = format("%sAPI: OK\r\n", text);
            free(text);
            text = more;
        }
        free(test);
        free(pin);
        *reply = text;
        return 1;
    }
    }
    return -1;
}

/* One call of the two-call protocol for entry point call. */
static int serve(int call, int handle, wchar *buffer, int *size, const wchar *tag, const wchar *certificate)
{
    pthread_mutex_lock(&lock);
    int result;
    if (pending[call] && buffer && *size >= to_utf16(pending[call], NULL) + 1) {
        int n = to_utf16(pending[call], buffer);
        buffer[n] = 0;
        result = pendingResult[call];
        free(pending[call]);
        pending[call] = NULL;
    } else {
        char *request = to_utf8(buffer), *tagName = to_utf8(tag), *certificateName = to_utf8(certificate);
        free(pending[call]);
        result = work(call, handle, request, tagName, certificateName, &pending[call]);
        pendingResult[call] = result;
        *size = to_utf16(pending[call], NULL) + 1;
        free(request);
        free(tagName);
        free(certificateName);
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int Login(const wchar *servername, int port, wchar *xmlData, int *size) { return serve(LOGIN, 0, xmlData, size, NULL, NULL); }
int Logout(int handle, wchar *xmlData, int *size) { return serve(LOGOUT, handle, xmlData, size, NULL, NULL); }
int GetData(int handle, wchar *xmlData, int *size) { return serve(GETDATA, handle, xmlData, size, NULL, NULL); }
int SetData(int handle, wchar *xmlData, int *size) { return serve(SETDATA, handle, xmlData, size, NULL, NULL); }
int GetKZZ(int handle, wchar *xmlData, int *size) { return serve(GETKZZ, handle, xmlData, size, NULL, NULL); }
int SignXMLElement(wchar *xmlData, int *size, const wchar *tagName, const wchar *certificateName)
{
    return serve(SIGN, 0, xmlData, size, tagName, certificateName);
}
int ListCertificates(wchar *certificates, int *size) { return serve(LIST, 0, certificates, size, NULL, NULL); }
int VerifySystem(int verifycationType, wchar *xmlData, int *size) { return serve(VERIFY, verifycationType, xmlData, size, NULL, NULL); }
