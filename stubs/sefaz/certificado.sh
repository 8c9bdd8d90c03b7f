#!/usr/bin/env bash
# Makes a test certificate for the MDF-e emitter with openssl: a PFX (PKCS#12) with a password,
# holding the emitter's certificate (subject CN=<name>:<cnpj>, issued by a test CA made here)
# and its private key, plus the CA's certificate. The client loads it from its certificados\
# folder as Genericos.carregaCertificado does (seriecertificado = "<cnpj>.pfx").
# The PFX uses PBE-SHA1-3DES and a SHA-1 MAC: Mono cannot read OpenSSL 3's default (AES) PKCS#12.
# The issuer is a separate CA because AssinadorXml.CarregaCertificado returns the certificate
# of the file that issued no other one: a self-signed certificate alone would not be returned.
#   bash stubs/sefaz/certificado.sh <output folder> <cnpj> <password> [name]   -> <folder>/<cnpj>.pfx
set -e
if [ $# -lt 3 ]; then
  echo "uso: $0 <pasta de saida> <cnpj> <senha> [nome]" >&2
  exit 1
fi
PASTA=$1
CNPJ=$2
SENHA=$3
NOME=${4:-EMITENTE TESTE MDFE}
mkdir -p "$PASTA"
TMP=$(mktemp -d)
trap 'rm -rf "$TMP"' EXIT

# test CA
openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 3650 \
  -subj "/C=BR/O=ICP-Brasil/OU=Teste/CN=AC TESTE MDF-e" \
  -keyout "$TMP/ac.key" -out "$TMP/ac.crt" 2>/dev/null

# emitter's certificate, issued by the CA
openssl req -newkey rsa:2048 -nodes -sha256 \
  -subj "/C=BR/O=ICP-Brasil/OU=Teste/CN=$NOME:$CNPJ" \
  -keyout "$TMP/emit.key" -out "$TMP/emit.csr" 2>/dev/null
cat > "$TMP/ext.cnf" <<CNF
basicConstraints=CA:FALSE
keyUsage=critical,digitalSignature,nonRepudiation,keyEncipherment
extendedKeyUsage=clientAuth,emailProtection
CNF
openssl x509 -req -in "$TMP/emit.csr" -CA "$TMP/ac.crt" -CAkey "$TMP/ac.key" -CAcreateserial \
  -sha256 -days 1095 -extfile "$TMP/ext.cnf" -out "$TMP/emit.crt" 2>/dev/null

openssl pkcs12 -export -inkey "$TMP/emit.key" -in "$TMP/emit.crt" -certfile "$TMP/ac.crt" \
  -name "$NOME:$CNPJ" -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 \
  -passout "pass:$SENHA" -out "$PASTA/$CNPJ.pfx"
echo "$PASTA/$CNPJ.pfx"
