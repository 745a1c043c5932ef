sh run.sh
p=0 f=0
q() { su postgres -c "psql -qtAc \"$1\""; }
v() { q "truncate PageView"; curl -s --retry 60 --retry-delay 1 "localhost:8080/Index.aspx?$1"; }
t() { if [ "$2" = "$3" ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL $1: $2"; fi; }
v "cpg=http://shop.example/a&ppg=http://shop.example/b&userid=7&user=li&usertype=2&seestoreid=9"
t full "$(q "select * from PageView")" "http://shop.example/a||http://shop.example/b||li@2|127.0.0.1|||7|9|0|0"
v "cpg=http://other.example/a"
t other "$(q "select count(*) from PageView")" 0
v "cpg=http://shop.example/c&seestoreid=x"
t nonnumeric "$(q "select TjUserName, TJSeeStoreId from PageView")" "|0"
pkill -f fastcgi-mono-server4; nginx -s stop -c $PWD/nginx.conf
echo "$p passed, $f failed"
[ $f = 0 ]
