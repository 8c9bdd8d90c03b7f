#!/usr/bin/env bash
# Starts the desktop client EmissorMDFe against the services scripts/services.sh runs (start them
# first): builds it, prepares its working folder $MDFE_RUN/cliente (default .run/cliente) with the
# program, the ERP plug-in MDFe.Apollo.dll, MDF-e.ini pointed at 127.0.0.1 (the database settings
# read from the deployed ERP site's MDF-e.ini) and, for each emitter the ERP lists, a test
# certificate in certificados\ (stubs/sefaz/certificado.sh, password senha123) and the emitter's
# parameters stored through MDFe_api (SEFAZ stand-in, certificate, homologação) when it has none
# yet; then runs `mono EmissorMDFe.exe` there on $DISPLAY. The parameters can be changed later in
# Sistema > Parâmetros.
#   bash scripts/cliente.sh            Arquitetura=2: the ERP through MDFeApollo_api
#   bash scripts/cliente.sh --local    Arquitetura=1: the ERP through the plug-in and the database
# MDFE_RUN, MDFE_PORT and MDFE_SEFAZ_PORT select the services as in services.sh.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=${MDFE_RUN:-$ROOT/.run}
PORT=${MDFE_PORT:-8088}
SEFAZ_PORT=${MDFE_SEFAZ_PORT:-8090}
ARQUITETURA=2
[ "$1" = --local ] && ARQUITETURA=1
PASTA=$RUN/cliente
SITE_INI=$RUN/sites/MDFeApollo_api/bin/MDF-e.ini
URL_API=http://127.0.0.1:$PORT/MDFe_api/MDFe_api.asmx
URL_ERP=http://127.0.0.1:$PORT/MDFeApollo_api/MDFeApollo_api.asmx
SENHA=senha123
if [ ! -f "$SITE_INI" ]; then
  echo "Serviços não encontrados em $RUN: rode antes scripts/services.sh" >&2; exit 1
fi
if [ -z "$DISPLAY" ]; then
  echo "DISPLAY não definido: inicie um servidor X (ex.: Xvfb :99 -screen 0 1280x1024x24 & export DISPLAY=:99)" >&2; exit 1
fi

# the program and the plug-in
dotnet build "$ROOT/EmissorMDFe/EmissorMDFe.csproj" -c Release -v q -nologo >/dev/null
dotnet build "$ROOT/MDFeApollo_api/plugin/MDFe.Apollo.csproj" -c Release -v q -nologo >/dev/null
mkdir -p "$PASTA"
cp -r "$ROOT/EmissorMDFe/bin/Release/net48/." "$PASTA/"
cp "$ROOT/MDFeApollo_api/plugin/bin/Release/net48/"{MDFe.Apollo.dll,MDFeApollo_api.dll} "$PASTA/"

# MDF-e.ini: the services on 127.0.0.1 and the database they use
le_ini() { sed -n "s/^$1=//p" "$SITE_INI" | tr -d '\r'; }
cat > "$PASTA/MDF-e.ini" <<INI
[CONFIGURACAO]
TipoBD=$(le_ini TipoBD)
DLL=MDFe.Apollo.dll
Host=$(le_ini Host)
Database=$(le_ini Database)
Usuario=$(le_ini Usuario)
Senha=$(le_ini Senha)
UrlApi=$URL_API
UrlErp=$URL_ERP
Arquitetura=$ARQUITETURA
INI

# each emitter of the ERP: certificate and parameters
CNPJS=$(curl -s -H 'Content-Type: text/xml; charset=utf-8' -H 'SOAPAction: "http://tempuri.org/SelecionaDadosEmitente"' \
  --data '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body><SelecionaDadosEmitente xmlns="http://tempuri.org/"><cnpj></cnpj><razaoSocial></razaoSocial></SelecionaDadosEmitente></soap:Body></soap:Envelope>' \
  "$URL_ERP" | grep -o '&lt;CNPJ&gt;[0-9]*' | sed 's/.*;//')
for CNPJ in $CNPJS; do
  [ -f "$PASTA/certificados/$CNPJ.pfx" ] || bash "$ROOT/stubs/sefaz/certificado.sh" "$PASTA/certificados" "$CNPJ" "$SENHA"
  (cd "$PASTA" && csharp -r:EmissorMDFe.exe -r:MDFe_api.dll -r:System.Web.Services <<CS
var ws = new mdfe_api.MDFe_api();
ws.Url = "$URL_API";
if (string.IsNullOrEmpty(ws.MdfeParamSeleciona("$CNPJ"))) {
  var par = new api.Entidades.TmdfeParam.ParamGerais();
  par.cnpj = "$CNPJ"; par.tpAmb = 2; par.arquiterura = $ARQUITETURA; par.webservice = "http://127.0.0.1:$SEFAZ_PORT/";
  par.proxy = ""; par.usuarioproxy = ""; par.senhaproxy = "";
  par.seriecertificado = "$CNPJ.pfx"; par.senhacert = new EmissorMDFe.Entidades.Criptografia().Encripta("$SENHA");
  string res = ws.MdfeParamGrava("$CNPJ", api.Entidades.TmdfeParam.Serializa(par));
  print("Parâmetros de $CNPJ gravados" + (res == "" ? "" : ": " + res));
}
CS
  )
done

cd "$PASTA"
MONO_IOMAP=all LANG=pt_BR.UTF-8 exec mono EmissorMDFe.exe
