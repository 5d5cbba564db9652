#!/bin/sh
# Stand-in for the installer of the scale's WTComm OCX driver: it only writes the driver's entry into the
# uninstall list of Mono's registry, where Form1.CheckDllRegistered() looks for it. Mono keeps its
# registry in files: under $MONO_REGISTRY_PATH when that is set, else under /etc/mono/registry.
key="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/windows/currentversion/uninstall/wtcomm"
mkdir -p "$key"
cat > "$key/values.xml" <<'XML'
<values>
<value name="DisplayName" type="string">WTComm OCX</value>
</values>
XML
